/*
 * Returns copies of a Unity Color with one channel replaced. Color is a struct passed by value, so
 * the receiver is unchanged and callers must assign the result, as RunAlphaTween does with
 * SetAlpha.
 */
using UnityEngine;

namespace Mosaic.TweenActions.Extensions
{
    public static class ColorExtensions
    {
        public static Color SetRed(this Color color, float red)
        {
            return new Color(red, color.g, color.b, color.a);
        }
        
        public static Color SetGreen(this Color color, float green)
        {
            return new Color(color.r, green, color.b, color.a);
        }
        
        public static Color SetBlue(this Color color, float blue)
        {
            return new Color(color.r, color.g, blue, color.a);
        }
        
        public static Color SetAlpha(this Color color, float alpha)
        {
            return new Color(color.r, color.g, color.b, alpha);
        }
    }
}
