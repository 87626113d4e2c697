/*
 * Random helpers sharing one Random instance; Float(min, max) underlies the booleans, angles and
 * tinted colours, and angles become unit vectors through ToVector2.
 */
using System;
using Microsoft.Xna.Framework;
using EvnoTra.Extensions;

namespace EvnoTra
{
    public static class RandomUtil
    {
        public static Random Random = new Random();

        public static bool Bool()
        {
            return Bool(0.5f);
        }

        public static bool Bool(float probablility_of_truth)
        {
            // Float() lies in [0, 1), so a probability of 1 or more always gives true.
            return Float() <= probablility_of_truth;
        }

        /// <summary>
        /// A Random Float between 0 and 1
        /// </summary>
        public static float Float()
        {
            return Float(0, 1);
        }

        /// <summary>
        /// A Random Float between min and max
        /// </summary>
        public static float Float(float min, float max)
        {
            return (float)Random.NextDouble() * (max - min) + min;
        }

        public static Vector2 Vector2()
        {
            return Float(0, MathHelper.TwoPi).ToVector2();
        }

        public static Color Color(byte min, byte max)
        {
            // rb is a base brightness in [min, max), and each channel adds less than max - rb.
            // With min 100 and max 200, a base of 150 gives channels in [150, 200).
            float rb = Float(min, max);
            float r = Float(0, max - rb);
            float g = Float(0, max - rb);
            float b = Float(0, max - rb);

            return new Color((byte)(rb + r), (byte)(rb + g), (byte)(rb + b));
        }

        public static Color Color()
        {
            return new Color((byte)Random.Next(byte.MaxValue + 1), (byte)Random.Next(byte.MaxValue + 1), (byte)Random.Next(byte.MaxValue + 1));
        }
    }
}
