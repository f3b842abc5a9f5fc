using System;
using qualelia.qualeliaLogic.IEC.Collections;
using qualelia.qualeliaLogic.IEC.Parser;

namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// A structure: "Name : STRUCT m1 : T1; m2 : T2; END_STRUCT"
    /// </summary>
    [Serializable]
    public class IecStructType : IecDataType
    {
        #region Properties

        /// <summary>
        /// The members; each member is a data type named after the member
        /// </summary>
        public IecDataTypeCollection Members
        {
            get { return colidtMembers; }
        }

        #endregion

        #region Functions

        public override string ToIL()
        {
            string sIL = Name + IecKeyword.StructBeg;
            foreach (IecDataType idtMember in Members)
                sIL += IecKeyword.Indent2 + idtMember.ToIL() + IecKeyword.SepDecl + IecKeyword.Crlf;
            return sIL + IecKeyword.Indent + IecKeyword.EndStruct;
        }

        #endregion

        #region Class members
        IecDataTypeCollection colidtMembers = new IecDataTypeCollection();
        #endregion
    }
}
