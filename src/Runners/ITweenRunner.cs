/*
 * Abstracts the engine that plays tweens. Each method takes one kind of tween data, applies it to
 * its target and returns an ITweenHandle. DoTweenRunner implements it with DOTween.
 */
using Mosaic.TweenActions.Handles;

namespace Mosaic.TweenActions.Runners
{
    public interface ITweenRunner
    {
        ITweenHandle RunPositionTween(PositionTweenData data);
        ITweenHandle RunRotationTween(RotationTweenData data);
        ITweenHandle RunScaleTween(ScaleTweenData data);
        ITweenHandle RunColorTween(ColorTweenData data);
        ITweenHandle RunAlphaTween(AlphaTweenData data);
        ITweenHandle RunFloatTween(FloatTweenData data);
    }
}
