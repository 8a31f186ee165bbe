/*
 * Component-wise multiplication and division of Vector3 values, which Unity's Vector3 operators
 * don't provide for two vectors.
 */
using UnityEngine;

namespace Mosaic.TweenActions.Extensions
{
    public static class Vector3Extensions
    {
        /// <summary>
        /// Float division never throws; for example (4,6,8).Divide((2,3,0)) gives (2,2,+Infinity).
        /// </summary>
        public static Vector3 Divide(this Vector3 main, Vector3 other)
        {
            float x = main.x / other.x;
            float y = main.y / other.y;
            float z = main.z / other.z;
            return new Vector3(x, y, z);
        }

        public static Vector3 Multiply(this Vector3 main, Vector3 other)
        {
            float x = main.x * other.x;
            float y = main.y * other.y;
            float z = main.z * other.z;
            return new Vector3(x, y, z);
        }
    }
}
