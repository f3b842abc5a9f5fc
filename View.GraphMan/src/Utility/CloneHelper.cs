/*
 * Deep-copies an object by binary-serializing it into a memory stream and deserializing it back,
 * so the object graph must be serializable.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace qualelia.Utility
{
    public class CloneHelper
    {
        private static BinaryFormatter bf = new BinaryFormatter();
        public static object Clone(object val)
        {
            MemoryStream stm = new MemoryStream();
            stm.Seek(0, SeekOrigin.Begin);
            bf.Serialize(stm, val);
            stm.Seek(0, SeekOrigin.Begin);
            return bf.Deserialize(stm);
        }
    }
}
