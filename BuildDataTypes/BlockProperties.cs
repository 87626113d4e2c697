/*
 * Holds one block type's settings as public fields that both the XNA content pipeline and
 * XmlSerializer can read, except for four float texture vectors that both skip.
 */
using Microsoft.Xna.Framework;
using System.Xml;
using Microsoft.Xna.Framework.Content;

namespace BuildDataTypes
{
    public class BlockProperties
    {
        public string Name;
        public byte ID;
        public Color MeanColor;
        public Vector2 TexCoordInt;
        public Vector2 TexCoordTopInt;
        public Vector2 TexCoordBottomInt;
        public Vector2 TexSizeInt;
        public float Cost;
        public byte Strength;
        public bool IsPassable;
        public bool IsOpaque;
        public bool IsTopRandom;
        public bool IsSideRandom;
        public bool IsProp;
        public bool IsBouncy;
        public bool IsVisibleInEditMode;
        public bool IsVisibleInNonEditMode;
        public bool IsAvailableInEditMode;
        public bool IsAvailableInNonEditMode;
        public bool ShouldMergeDown;
        public bool IsFlat;
        /// <summary>
        /// Neither serializer reads or writes these Float vectors, so a loaded instance holds zero
        /// vectors here until code assigns them.
        /// </summary>
        [ContentSerializerIgnore, System.Xml.Serialization.XmlIgnore]
        public Vector2 TexCoordFloat;
        [ContentSerializerIgnore, System.Xml.Serialization.XmlIgnore]
        public Vector2 TexCoordTopFloat;
        [ContentSerializerIgnore, System.Xml.Serialization.XmlIgnore]
        public Vector2 TexCoordBottomFloat;
        [ContentSerializerIgnore, System.Xml.Serialization.XmlIgnore]
        public Vector2 TexSizeFloat;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and every field starts at its
        /// default value here.
        /// </summary>
        public BlockProperties()
        {

        }

    }
}
