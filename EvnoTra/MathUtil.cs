/*
 * Colour and angle helpers; RotationLerp uses MeasureAngle's signed shortest difference to turn
 * the short way round the circle.
 */
using System;
using Microsoft.Xna.Framework;

namespace EvnoTra
{
    public static class MathUtil
    {
        public static Color ColorLerp(Color colorA, Color colorB, float amount)
        {
            return new Color((byte)MathHelper.Lerp(colorA.R, colorB.R, amount),
                (byte)MathHelper.Lerp(colorA.G, colorB.G, amount),
                (byte)MathHelper.Lerp(colorA.B, colorB.B, amount),
                (byte)MathHelper.Lerp(colorA.A, colorB.A, amount));
        }

        public static float PowerCurve(float value, float power)
        {
            // Shapes the magnitude but keeps the sign, so PowerCurve(-0.5, 2) is -0.25.
            return (float) Math.Pow(Math.Abs(value), power) * Math.Sign(value);
        }

        public static float RotationLerp(float value1, float value2, float amount)
        {
            var angle = MeasureAngle(value1, value2);

            if (value1 != value2)
                value1 += angle * amount;

            // Wraps the result into [0, 2π). For example, from 0.1 toward 6.0 at 0.5 the step is
            // about -0.19, giving -0.09, which becomes 6.19.
            if (value1 < 0)
                value1 += MathHelper.TwoPi;

            value1 %= MathHelper.TwoPi;

            return value1;
        }

        public static float MeasureAngle(float zeroAngle, float angle)
        {
            float amount;
            if (zeroAngle < angle)
                amount = angle - zeroAngle;
            else if (zeroAngle > angle)
                amount = MathHelper.TwoPi - (zeroAngle - angle);
            else
                return 0;

            // The long way round is replaced by the reverse measurement, negated. From 0.1 to 6.0
            // gives 5.9, so it returns -(2π - 5.9) ≈ -0.38.
            if (amount > MathHelper.Pi)
                return -MeasureAngle(angle, zeroAngle);

            return amount;
        }
    }
}
