/*
 * Makes a ColorBlend serializable by writing its Positions and Colors arrays under two named keys.
 * The private constructor reads those keys back to rebuild the blend.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace qualelia.Client.GraphMan.Utility
{
    /// <summary>
    /// Wrapper class that makes the ColorBlend class Serializable
    /// </summary>
    [Serializable]
    internal class SerializableColorBlend : ISerializable
    {
        public ColorBlend Blend;

        public SerializableColorBlend()
        {
            Blend = new ColorBlend();
        }

        /// <summary>
        /// Serialization constructor. Its key names must match the ones written in GetObjectData.
        /// </summary>
        private SerializableColorBlend(SerializationInfo info, StreamingContext context)
        {
            float[] positions = (float[])info.GetValue("Positions", typeof(float[]));
            Color[] colors = (Color[])info.GetValue("Colors", typeof(Color[]));
            // The blend is sized from the positions count before both arrays are assigned.
            Blend = new ColorBlend(positions.Length);
            Blend.Positions = positions;
            Blend.Colors = colors;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Positions", Blend.Positions);
            info.AddValue("Colors", Blend.Colors);
        }
    }
}
