/*
 * Maps COM coclasses and enumerations of a project-data type library into .NET so that managed
 * code can create the COM objects and call them. NodeTreeSnapshotClass runs queries that start
 * from one node or from a Nodes set and return a NodeCol. Its sieve calls take a NodeCol and
 * return another, so sieves can be chained on a query result. The enums carry the numeric values
 * passed across, many of them as bit masks.
 */
namespace Interop.CXPROJDATALib
{
    using System.Collections;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with a Guid means that constructing this class creates the COM object registered
    /// under that class id; every call goes to that object.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("562BDAAB-094A-11D4-B211-0090275D4AE3")]
    public class NodeTreeSnapshotClass : IRNodeTreeSnapshot, NodeTreeSnapshot
    {
        /// <summary>
        /// Each extern method has no managed body: InternalCall under ComImport sends the call to
        /// the COM object, and DispId gives its dispatch id. Strings travel as BSTRs and results
        /// come back wrapped as NodeCol.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol QueryNodesByName([MarshalAs(UnmanagedType.Interface), In] Node pStartNode, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol QueryNodesByType([In, MarshalAs(UnmanagedType.Interface)] Node pStartNode, [In, ComAliasName("Interop.CXPROJDATALib.NODETYPE")] NODETYPE type);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol QueryNodesByNameAndType([MarshalAs(UnmanagedType.Interface), In] Node pStartNode, [MarshalAs(UnmanagedType.BStr), In] string Name, [In, ComAliasName("Interop.CXPROJDATALib.NODETYPE")] NODETYPE type);
        /// <summary>
        /// These forms take a Nodes set of start nodes in place of a single Node; otherwise they
        /// match DispIds 2 to 4.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol QueryNodesByName2([MarshalAs(UnmanagedType.Interface), In] Nodes pStartNodes, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol QueryNodesByType2([MarshalAs(UnmanagedType.Interface), In] Nodes pStartNodes, [ComAliasName("Interop.CXPROJDATALib.NODETYPE"), In] NODETYPE type);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol QueryNodesByNameAndType2([In, MarshalAs(UnmanagedType.Interface)] Nodes pStartNodes, [MarshalAs(UnmanagedType.BStr), In] string Name, [In, ComAliasName("Interop.CXPROJDATALib.NODETYPE")] NODETYPE type);
        /// <summary>
        /// Sieves take any NodeCol, including a query result, and return a NodeCol filtered by one
        /// criterion.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol SieveNodeColByType([MarshalAs(UnmanagedType.Interface), In] NodeCol pIRNodeCols, [ComAliasName("Interop.CXPROJDATALib.NODETYPE"), In] NODETYPE type);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol SieveNodeColByName([In, MarshalAs(UnmanagedType.Interface)] NodeCol pIRNodeCols, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol SieveNodeColByDataSrcAttribs([In, MarshalAs(UnmanagedType.Interface)] NodeCol pIRNodeCols, [In, ComAliasName("Interop.CXPROJDATALib.DATASRCATTRIBTYPE")] DATASRCATTRIBTYPE dataSrcAttribs);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol SieveNodeColByDeclType([In, MarshalAs(UnmanagedType.Interface)] NodeCol pIRNodeCols, [In, ComAliasName("Interop.CXPROJDATALib.DECLTYPETYPE")] DECLTYPETYPE declType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NodeCol SieveNodeColByDataSrcAttribsWithoutScope([MarshalAs(UnmanagedType.Interface), In] NodeCol pIRNodeCols, [In, ComAliasName("Interop.CXPROJDATALib.DATASRCATTRIBTYPE")] DATASRCATTRIBTYPE dataSrcAttribs);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("AC211767-0A03-11D4-B212-0090275D4AE3"), ClassInterface(ClassInterfaceType.None)]
    public class NodesClass : IRNodes, Nodes, IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is DISPID_NEWENUM; the custom marshaler wraps the returned IEnumVARIANT
        /// as an IEnumerator, so foreach works on NodesClass.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Sequential values 0 to 3, not bit flags, so members are not combined.
    /// </summary>
    public enum __MIDL___MIDL_itf_cxprojdata_0268_0001
    {
        kDIO_DEFAULT = 0,
        kDIO_FIRST = 1,
        kDIO_LAST = 2,
        kDIO_SORT = 3
    }

    public enum __MIDL___MIDL_itf_cxprojdata_0269_0001
    {
        kCKT_NodeName = 0,
        kCKT_TypeString = 1,
        kCKT_Comment = 2,
        kCKT_Address = 3,
        kCKT_InitValue = 4,
        kCKT_FuncType = 5,
        kCKT_User1 = 6,
        kCKT_User2 = 7
    }

    /// <summary>
    /// Data-source kinds sit in the low 16 bits, and each source-node kind takes one bit from
    /// 0x10000 up, so one mask can select several kinds.
    /// </summary>
    public enum __MIDL___MIDL_itf_cxprojdata_0000_0001
    {
        kNodeTypeFileDataSrc = 1,
        kNodeTypeStrDataSrc = 2,
        kNodeTypeAnyDataSrc = 15,
        /// <summary>
        /// 0xffff fills all low 16 bits, overlapping every data-source kind.
        /// </summary>
        kNodeTypeSystemNode = 0xffff,
        kNodeTypeProgram = 0x10000,
        kNodeTypeFunction = 0x20000,
        kNodeTypeFunctionBlock = 0x40000,
        /// <summary>
        /// 0x70000 is Program 0x10000 | Function 0x20000 | FunctionBlock 0x40000.
        /// </summary>
        kNodeTypeAnyPouNode = 0x70000,
        kNodeTypeBasicTypeNode = 0x80000,
        kNodeTypeTypeDef = 0x100000,
        /// <summary>
        /// 0x180000 is BasicTypeNode 0x80000 | TypeDef 0x100000.
        /// </summary>
        kNodeTypeAnyTypeDef = 0x180000,
        kNodeTypeGlobalVar = 0x200000,
        kNodeTypeExternalVar = 0x400000,
        kNodeTypeLocalVar = 0x800000,
        kNodeTypeInputVar = 0x1000000,
        kNodeTypeOutputVar = 0x2000000,
        kNodeTypeInOutVar = 0x4000000,
        /// <summary>
        /// Contains each of the six variable bits, from Global 0x200000 to InOut 0x4000000.
        /// </summary>
        kNodeTypeAnyVarNode = 0xfe00000,
        /// <summary>
        /// 0xfff0000 contains the POU, type and variable masks above.
        /// </summary>
        kNodeTypeSrcNode = 0xfff0000,
        kNodeTypeAnyNode = 0xfffffff
    }

    public enum __MIDL___MIDL_itf_cxprojdata_0000_0002
    {
        kAttrNoAttr,
        kAttrRetain,
        kAttrConstant,
        kAttrOpc = 4,
        /// <summary>
        /// 5 is Retain 1 | Opc 4, and the next value, 6, is Constant 2 | Opc 4; the edge flags use
        /// separate bits.
        /// </summary>
        kAttrRetainOpc = 5,
        kAttrConstantOpc = 6,
        kAttrFEdge = 0x10,
        kAttrREdge = 0x20
    }

    public enum __MIDL___MIDL_itf_cxprojdata_0000_0003
    {
        kDeclTypeAny = 0xff,
        kDeclTypeSimpleVar = 1,
        kDeclTypeStruct = 2,
        kDeclTypeEnum = 4,
        kDeclTypeArray = 8,
        kDeclTypeSubRange = 0x10,
        /// <summary>
        /// 0x1f is SimpleVar 1 | Struct 2 | Enum 4 | Array 8 | SubRange 0x10, which leaves out
        /// Comment, EnumMember and Unknown.
        /// </summary>
        kDeclTypeAnyVarType = 0x1f,
        kDeclTypeComment = 0x20,
        kDeclTypeEnumMember = 0x40,
        kDeclTypeUnknown = 0x80
    }

    /// <summary>
    /// Two fields are packed into one value: a kind in the low nine bits and a scope in bits 0x1000
    /// to 0x8000.
    /// </summary>
    public enum __MIDL___MIDL_itf_cxprojdata_0000_0004
    {
        /// <summary>
        /// 0x1ff sets every kind bit, from KindUnknown 1 to XMLGlobal 0x100.
        /// </summary>
        kDataSrcAnyKind = 0x1ff,
        kDataSrcKindUnknown = 1,
        kDataSrcUser = 2,
        kDataSrcManufacturer = 4,
        kDataSrcLDWrapper = 8,
        kDataSrcLibrary = 0x10,
        kDataSrcResGlobal = 0x20,
        kDataSrcDirResGlobal = 0x40,
        kDataSrcCFCFBDStandardFuns = 0x80,
        kDataSrcXMLGlobal = 0x100,
        kDataSrcAnyScope = 0xf000,
        kDataSrcScopeUnknown = 0x1000,
        kDataSrcPublic = 0x2000,
        kDataSrcProtected = 0x4000,
        kDataSrcPrivate = 0x8000,
        /// <summary>
        /// 0xf1ff is AnyKind 0x1ff | AnyScope 0xf000.
        /// </summary>
        kDataSrcAnyDataSrc = 0xf1ff,
        /// <summary>
        /// 0x1001 is KindUnknown 1 | ScopeUnknown 0x1000, one bit from each field.
        /// </summary>
        kDataSrcUnknown = 0x1001
    }
}
