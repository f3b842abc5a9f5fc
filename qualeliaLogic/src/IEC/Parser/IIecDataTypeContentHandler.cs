using System;
using qualelia.qualeliaLogic.IEC.DataTypes;

namespace qualelia.qualeliaLogic.IEC.Parser
{
    /// <summary>
    /// Interface to be implemented by objects who want to receive notifications
    /// about the contents of a IEC data type library.
    /// </summary>
    /// <remarks>
    /// Error handling for implementations of this interface is done through
    /// the ErrorString property. If the implementation sets this variable non-empty, it
    /// assumes there has been an error and the parsing will stop.
    /// <example>Implementation of <see cref="ErrorString"/> could be:<code>
    /// set
    /// {
    ///		if (value == null || value.Equals(""))
    ///			m_sErrorString = "";
    ///		else
    ///			m_sErrorString = ExObjName + " : " + value;
    ///	}
    /// </code>
    /// </example>
    /// </remarks>
    public interface IIecDataTypeContentHandler
    {
        #region Handlers

        /// <summary>
        /// Called when the ST_DefsParser encounters the TYPE keyword 
        /// </summary>
        bool StartDataTypeDeclSect();

        /// <summary>
        /// Called when the information between TYPE and END_TYPE has been parsed
        /// successfully.
        /// </summary>
        bool EndDataTypeDeclSect();

        /// <summary>
        /// Called when the name of a new datatype has been parsed successfully.
        /// </summary>
        /// <param name="sName"></param>
        bool StartDataTypeDecl(string sName);

        /// <summary>
        /// Called when a datatype definition has been parsed successfully.
        /// The type of the new datatype will be IecDataType or one of its derivatives.
        /// </summary>
        /// <param name="idtDataType"></param>
        bool EndDataTypeDecl(IecDataType idtDataType);     
  
        #endregion
        #region Properties
        /// <summary>
        /// When a handler routine returns <c>false</c> it must put text in this string describing
        /// why it returned false, else the parsing will not continue.
        /// </summary>
        string ErrorString
        {
            // This is the only error channel, because handlers return just a bool. A handler that
            // returns false must leave this non-empty, or the parse cannot continue. A non-empty
            // value counts as an error and stops parsing. Per the example, a setter that gets null
            // or "" stores "", so clearing the error means setting an empty string, not null. The
            // property exposes only a getter, so implementations set it internally.
            get;
        }
        #endregion
    }
}
