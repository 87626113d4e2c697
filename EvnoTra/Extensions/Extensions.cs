/*
 * Converts between direction vectors and angles measured clockwise from up in Y-down screen space;
 * the two methods invert each other for unit vectors.
 */
using System;
using Microsoft.Xna.Framework;

namespace EvnoTra.Extensions
{
    public static class Extensions
    {
        public static float ToRadians(this Vector2 v2)
        {
            if (v2 == Vector2.Zero)
                return 0;

            float angle = (float)(Math.Atan2(v2.Y, v2.X) + MathHelper.PiOver2);

            // Atan2 plus π/2 lies in (-π/2, 3π/2], and wrapping negatives gives [0, 2π). For
            // example, (0,-1) gives 0 and (1,0) gives π/2.
            if (angle < 0)
                angle = MathHelper.TwoPi + angle;

            if (v2.X > 0 && v2.Y < 0) // cuadrant 1
                return angle;

            return angle;
        }

        public static Vector2 ToVector2(this float radians)
        {
            radians -= MathHelper.PiOver2;

            var v = Vector2.Zero;
            v.X = (float)Math.Cos(radians);
            v.Y = (float)Math.Sin(radians);

            return v;
        }
    }
}
