using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BuildDataTypes;
using EvnoTra.Components;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Example
{
    /// <summary>
    /// The host for both libraries: loads a block file and shows its names with the frame rate in
    /// the window title.
    /// </summary>
    public class ExampleGame : Game
    {
        readonly string blockNames;

        public ExampleGame(string blockFile)
        {
            new GraphicsDeviceManager(this);
            Components.Add(new FrameRateCounter(this));

            using (var stream = File.OpenRead(blockFile))
            {
                var blocks = (BlockProperties[])new XmlSerializer(typeof(BlockProperties[])).Deserialize(stream);
                blockNames = string.Join(", ", blocks.Select(block => block.Name));
            }
        }

        protected override void Update(GameTime gameTime)
        {
            if (Keyboard.GetState().IsKeyDown(Keys.Escape))
                Exit();

            Window.Title = blockNames + " - " + FrameRateCounter.Current.FrameRate + " fps";

            base.Update(gameTime);
        }

        /// <summary>
        /// Takes the block file from the first argument, else Blocks.xml beside the program.
        /// </summary>
        static void Main(string[] args)
        {
            string blockFile = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "Blocks.xml");
            using (var game = new ExampleGame(blockFile))
            {
                game.Run();
            }
        }
    }
}
