/*
 * Counts frames drawn per second of game time: Draw bumps a running counter, and Update, once more
 * than a second has accumulated, publishes that count and restarts it. The static reference holds
 * the most recently constructed instance.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace EvnoTra.Components
{
    public class FrameRateCounter : DrawableGameComponent
    {
        public static FrameRateCounter Current;

        TimeSpan elapsedTime = TimeSpan.Zero;
        int frameRate;  // stores the frame count of the second before
        int frameCounter; // we write this during the second

        public int FrameRate
        {
            get { return frameRate; }
        }

        public FrameRateCounter(Game game) : base(game)
        {
            Current = this;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // frame rate update logic
            elapsedTime += gameTime.ElapsedGameTime;

            if (elapsedTime > TimeSpan.FromSeconds(1))
            {
                // Subtracting rather than resetting keeps the overshoot, so after 1.02 s the extra
                // 0.02 s counts toward the next second.
                elapsedTime -= TimeSpan.FromSeconds(1);
                frameRate = frameCounter;
                frameCounter = 0;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            frameCounter++;
        }

    }
}
