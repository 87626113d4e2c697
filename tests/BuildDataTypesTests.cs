/*
 * Checks that an array of BlockProperties survives both XmlSerializer and the content pipeline's
 * IntermediateSerializer. Each test builds two filled blocks with MakeBlock, writes them to text,
 * reads them back, and hands both arrays to AssertReadBack. AssertReadBack compares every public
 * field and expects any field whose name ends in Float to come back as Vector2.Zero instead of its
 * written value.
 */
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using BuildDataTypes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content.Pipeline.Serialization.Intermediate;
using Xunit;

namespace Tests
{
    public class BuildDataTypesTests
    {
        /// <summary>
        /// A block with every field set, the Float texture fields included, so a field that is lost
        /// or not skipped shows.
        /// </summary>
        static BlockProperties MakeBlock(string name, byte id, bool flag)
        {
            // For id 1 this gives MeanColor (11, 20, 30, 200), Cost 1.5 and Strength 4, so the two
            // blocks differ in every field set here.
            var block = new BlockProperties { Name = name, ID = id, MeanColor = new Color(10 + id, 20, 30, 200), Cost = id + 0.5f, Strength = (byte)(id + 3) };
            // Each Vector2 field, Float ones included, gets (id, length of its name), which is
            // never zero in X, so a field dropped on the way reads back as zero and fails.
            foreach (FieldInfo field in typeof(BlockProperties).GetFields())
            {
                if (field.FieldType == typeof(bool))
                    field.SetValue(block, flag);
                else if (field.FieldType == typeof(Vector2))
                    field.SetValue(block, new Vector2(id, field.Name.Length));
            }
            return block;
        }

        static void AssertReadBack(BlockProperties[] written, BlockProperties[] read)
        {
            Assert.Equal(written.Length, read.Length);
            for (int i = 0; i < written.Length; i++)
            {
                foreach (FieldInfo field in typeof(BlockProperties).GetFields())
                {
                    // A Float field only passes if it was left out of the output, since reading
                    // then leaves it at its default of zero.
                    object expected = field.Name.EndsWith("Float") ? Vector2.Zero : field.GetValue(written[i]);
                    Assert.Equal(expected, field.GetValue(read[i]));
                }
            }
        }

        [Fact]
        public void XmlSerializerRoundTripKeepsDataAndSkipsFloatFields()
        {
            var blocks = new[] { MakeBlock("Dirt", 1, true), MakeBlock("Stone", 2, false) };
            var serializer = new XmlSerializer(typeof(BlockProperties[]));
            var text = new StringWriter();
            serializer.Serialize(text, blocks);

            var read = (BlockProperties[])serializer.Deserialize(new StringReader(text.ToString()));

            AssertReadBack(blocks, read);
        }

        [Fact]
        public void IntermediateSerializerRoundTripKeepsDataAndSkipsFloatFields()
        {
            var blocks = new[] { MakeBlock("Dirt", 1, true), MakeBlock("Stone", 2, false) };
            var text = new StringBuilder();
            // Disposing the writer here flushes it into the StringBuilder before the text is read
            // below.
            using (var writer = XmlWriter.Create(text))
            {
                IntermediateSerializer.Serialize(writer, blocks, null);
            }

            using (var reader = XmlReader.Create(new StringReader(text.ToString())))
            {
                AssertReadBack(blocks, IntermediateSerializer.Deserialize<BlockProperties[]>(reader, null));
            }
        }
    }
}
