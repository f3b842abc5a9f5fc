/*
 * Records a modification state together with a binary snapshot of the original object. The
 * snapshot is stored as BinaryFormatter bytes, so the object graph must be serializable.
 * OriginalObject deserializes a fresh copy on every read, so changing the returned object leaves
 * the stored bytes untouched. A null object is stored and returned as null.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace System
{
    [Serializable]
    public class ModificationInfo
    {
        #region constructors

        public ModificationInfo() { }

        public ModificationInfo(DataState edstState, object oOriginalObj)
        {
            this.edstState = edstState;
            this.abOriginalData = Serialize(oOriginalObj);
        }

        #endregion

        #region properties

        public DataState State
        {
            get { return edstState; }
            set { edstState = value; }
        }

        public byte[] OriginalData
        {
            get { return abOriginalData; }
            set { abOriginalData = value; }
        }

        public object OriginalObject
        {
            get { return Deserialize(abOriginalData); }
            set { abOriginalData = Serialize(value); }
        }

        #endregion

        #region methods

        #region private helpers

        private byte[] Serialize(object oObj)
        {
            if (oObj == null)
                return null;

            MemoryStream mm = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(mm, oObj);
            // GetBuffer returns the stream's whole internal buffer, so the array can be longer
            // than the serialized data.
            return mm.GetBuffer();
        }

        private object Deserialize(byte[] abData)
        {
            if (abData == null)
                return null;

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream mm = new MemoryStream(abData);
            return bf.Deserialize(mm);
        }

        #endregion

        #endregion

        #region data members

        private DataState edstState;
        private byte[] abOriginalData;
        #endregion
    }
}
