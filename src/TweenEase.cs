using UnityEngine;

namespace Mosaic.TweenActions
{
    public enum TweenEase
    {
        /// <summary>
        /// Custom signals that the data's CustomEase is used instead of a preset.
        /// </summary>
        Custom = -1,
        /// <summary>
        /// The values step by ten. Conversion matches by member, so these numbers need not match
        /// DOTween's Ease values.
        /// </summary>
        Linear = 10,
        InSine = 20,
        OutSine = 30,
        InOutSine = 40,
        InQuad = 50,
        OutQuad = 60,
        InOutQuad = 70,
        InCubic = 80,
        OutCubic = 90,
        InOutCubic = 100,
        InQuart = 110,
        OutQuart = 120,
        InOutQuart = 130,
        InQuint = 140,
        OutQuint = 150,
        InOutQuint = 160,
        InExpo = 170,
        OutExpo = 180,
        InOutExpo = 190,
        InCirc = 200,
        OutCirc = 210,
        InOutCirc = 220,
        InElastic = 230,
        OutElastic = 240,
        InOutElastic = 250,
        InBack = 260,
        OutBack = 270,
        InOutBack = 280,
        InBounce = 290,
        OutBounce = 300,
        InOutBounce = 310,
    }
}
