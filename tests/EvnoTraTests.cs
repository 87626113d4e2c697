/*
 * Runs the EvnoTra helpers on fixed inputs and checks the results. It covers FrameRateCounter's
 * per-second draw count and its static Current, the angle extensions on Vector2 and float, and
 * MathUtil's interpolation and wrap-around angle functions. It also checks that RandomUtil's
 * values stay within their bounds.
 */
using System;
using EvnoTra;
using EvnoTra.Components;
using EvnoTra.Extensions;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests
{
    public class EvnoTraTests
    {
        [Fact]
        public void FrameRateCounterCountsDrawsOfEachSecondAndKeepsTheLeftover()
        {
            using (var game = new Game())
            {
                // The discarded first counter makes the assertion below show that Current is the
                // later, added counter, not the first one made.
                new FrameRateCounter(game);
                var counter = new FrameRateCounter(game);
                game.Components.Add(counter);
                Assert.Same(counter, FrameRateCounter.Current);

                // Half-second frames: FrameRate is read after each Update, then the frame's draws
                // happen. The second passes at 1.5 s, and the leftover half makes the next one pass
                // at 2.5 s.
                int[] draws = { 1, 1, 3, 1, 0 };
                // The 1 + 1 draws of the first two frames show as 2 once the second passes at the
                // third update. The 3 + 1 draws of the next two show as 4 at the fifth, and the
                // fourth update still reports the last count.
                int[] expected = { 0, 0, 2, 2, 4 };
                var frame = TimeSpan.FromSeconds(0.5);
                for (int i = 0; i < draws.Length; i++)
                {
                    var gameTime = new GameTime(frame * (i + 1), frame);
                    counter.Update(gameTime);
                    Assert.Equal(expected[i], counter.FrameRate);
                    for (int d = 0; d < draws[i]; d++)
                        counter.Draw(gameTime);
                }
            }
        }

        [Fact]
        public void ToRadiansMeasuresClockwiseFromUpAndToVector2IsItsInverse()
        {
            // Angles run clockwise from up in screen coordinates, where y grows downward: (1, 0)
            // is π/2 and (-1, -1) is 7π/4. A zero vector gives 0.
            Assert.Equal(0f, new Vector2(0, -1).ToRadians(), 5);
            Assert.Equal(MathHelper.PiOver2, new Vector2(1, 0).ToRadians(), 5);
            Assert.Equal(MathHelper.Pi, new Vector2(0, 1).ToRadians(), 5);
            Assert.Equal(7 * MathHelper.PiOver4, new Vector2(-1, -1).ToRadians(), 5);
            Assert.Equal(0f, Vector2.Zero.ToRadians());

            foreach (float angle in new[] { 0f, 1f, 3f, 5.5f })
            {
                Vector2 v = angle.ToVector2();
                Assert.Equal(1f, v.Length(), 5);
                Assert.Equal(angle, v.ToRadians(), 5);
            }
        }

        [Fact]
        public void MathUtilLerpsCurvesAndTurnsTheShortWay()
        {
            // The halfway values 1.5, 2.5, 3.5 and 4.5 must become 1, 2, 3 and 4, so each channel
            // is truncated, not rounded.
            Assert.Equal(new Color(1, 2, 3, 4), MathUtil.ColorLerp(new Color(0, 0, 0, 0), new Color(3, 5, 7, 9), 0.5f));

            Assert.Equal(-0.25f, MathUtil.PowerCurve(-0.5f, 2), 5);
            Assert.Equal(0.25f, MathUtil.PowerCurve(0.5f, 2), 5);

            // MeasureAngle(a, b) is b - a taken the short way round: 6.2 - 0.1 = 6.1 becomes 6.1 -
            // 2π, about -0.18.
            float across = MathHelper.TwoPi - 6.1f;
            Assert.Equal(1f, MathUtil.MeasureAngle(1f, 2f), 5);
            Assert.Equal(-across, MathUtil.MeasureAngle(0.1f, 6.2f), 5);
            Assert.Equal(across, MathUtil.MeasureAngle(6.2f, 0.1f), 5);
            Assert.Equal(0f, MathUtil.MeasureAngle(2f, 2f));

            Assert.Equal(0.2f, MathUtil.RotationLerp(6.0f, 0.2f, 1f), 4);
            Assert.Equal(6.0f, MathUtil.RotationLerp(0.2f, 6.0f, 1f), 4);
            // The short turn from 6.0 to 0.2 crosses 2π and is 2π - 5.8, about 0.48, so half of it
            // lands near 6.24.
            Assert.Equal(6.0f + (MathHelper.TwoPi - 5.8f) / 2, MathUtil.RotationLerp(6.0f, 0.2f, 0.5f), 4);
        }

        [Fact]
        public void RandomUtilStaysWithinItsBounds()
        {
            // A fixed seed makes the 1000 draws repeat on every run.
            RandomUtil.Random = new Random(1);
            for (int i = 0; i < 1000; i++)
            {
                float f = RandomUtil.Float(2, 5);
                Assert.InRange(f, 2, 5);
                Assert.NotEqual(5, f);
                Assert.False(RandomUtil.Bool(-0.1f));
                Assert.True(RandomUtil.Bool(1));
                Assert.Equal(1f, RandomUtil.Vector2().Length(), 5);

                Color c = RandomUtil.Color(50, 200);
                foreach (byte channel in new[] { c.R, c.G, c.B })
                    Assert.InRange(channel, (byte)50, (byte)200);
            }
        }
    }
}
