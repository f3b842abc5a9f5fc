#pragma warning disable 1591

namespace Interop.CXPROJDATALib
{
	
	/// <summary>
	/// Interface IRNodeCol
	/// </summary>
	/// <remarks>
	/// RoleEE, collection of strongly typed nodes
	/// </remarks>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Runtime.InteropServices.Guid("000702B9-1501-11D4-B21C-0090275D4AE3")]
	
	public interface IRNodeCol : IRNodes
	{
		/// <summary>
		/// Interface supports _NewEnum property (propget, id=DISPID_NEWENUM). 
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] System.Collections.IEnumerator GetEnumerator();

        /// <summary>
		/// Add nodes to end of collection
		/// </summary>
		/// <param name='pIRNodes'>
		/// nodes to add
		/// </param>
		[System.Runtime.InteropServices.DispId(10)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] void AddNodes([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Nodes pIRNodes);

        /// <summary>
		/// Add node to end of collection
		/// </summary>
		/// <param name='pIRNode'>
		/// node to add
		/// </param>
		[System.Runtime.InteropServices.DispId(11)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] void AddNode([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Node pIRNode);

        /// <summary>
		/// Remove node from collection
		/// </summary>
		/// <param name='pIRNode'>
		/// node to remove
		/// </param>
		[System.Runtime.InteropServices.DispId(12)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] void RemoveNode([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Node pIRNode);

        /// <summary>
		/// Remove nodes from collection
		/// </summary>
		/// <param name='pIRNodes'>
		/// nodes to remove
		/// </param>
		[System.Runtime.InteropServices.DispId(13)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] void RemoveNodes([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Nodes pIRNodes);
    }

    /// <summary>
	/// Interface IRNodeTreeSnapshot
	/// </summary>
	/// <remarks>
	/// RoleEE, node tree snapshot (no live connection)
	/// </remarks>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Runtime.InteropServices.Guid("562BDAAA-094A-11D4-B211-0090275D4AE3")]
	
	public interface IRNodeTreeSnapshot
	{

        /// <summary>
		/// query snapshot for nodes with the given start node and name
		/// </summary>
		/// <param name='pStartNode'>
		/// start node 
		/// </param>
		/// <param name='Name'>
		/// name of the node
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given <c>Name</c> and were found starting with <c>pStartNode</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(2)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol QueryNodesByName([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Node pStartNode, 
                                                         [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
		/// query snapshot  for nodes with given start node and type.
		/// </summary>
		/// <param name='pStartNode'>
		/// start node 
		/// </param>
		/// <param name='type'>
		/// types to look for.
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given <c>Type</c> and were found starting with <c>pStartNode</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(3)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol QueryNodesByType([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Node pStartNode, 
                                                           [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.NODETYPE")] NODETYPE type);

        /// <summary>
		/// query snapshot for nodes with given start node and name and type.
		/// </summary>
		/// <param name='pStartNode'>
		/// start node 
		/// </param>
		/// <param name='Name'>
		/// name of the node
		/// </param>
		/// <param name='type'>
		/// types to look for.
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given <c>Name</c> and <c>Type</c> and were found starting with <c>pStartNode</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol QueryNodesByNameAndType([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Node pStartNode, 
                                                                   [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, 
                                                                   [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.NODETYPE")] NODETYPE type);

        /// <summary>
		/// query snapshot for nodes with given start nodes and name.
		/// </summary>
		/// <param name='pStartNodes'>
		/// start nodes 
		/// </param>
		/// <param name='Name'>
		/// names of the node 
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given <c>Name</c> and were found starting with <c>pStartNodes</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(5)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol QueryNodesByName2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Nodes pStartNodes, 
                                                            [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
		/// query snapshot for nodes with given start nodes and type.
		/// </summary>
		/// <param name='pStartNodes'>
		/// start nodes 
		/// </param>
		/// <param name='type'>
		/// types to look for.
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given <c>Type</c> and were found starting with <c>pStartNodes</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(6)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol QueryNodesByType2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Nodes pStartNodes, 
                                                               [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.NODETYPE")] NODETYPE type);

        /// <summary>
		/// query snapshot for nodes with given start nodes, name and type.
		/// </summary>
		/// <param name='pStartNodes'>
		/// start nodes 
		/// </param>
		/// <param name='Name'>
		/// names of the node 
		/// </param>
		/// <param name='type'>
		/// types to look for.
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given <c>Name</c> and <c>Type</c> and were found starting with <c>pStartNodes</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(7)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol QueryNodesByNameAndType2([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Nodes pStartNodes, 
                                                                        [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, 
                                                                        [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.NODETYPE")] NODETYPE type);

        /// <summary>
		/// Sieve NodeCol with specified type.
		/// </summary>
		/// <param name='pIRNodeCols'>
		/// source nodes 
		/// </param>
		/// <param name='type'>
		/// type to look for
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given <c>Type</c> and were contained in <c>pIRNodeCols</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(8)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol SieveNodeColByType([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol pIRNodeCols, 
                                                                 [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.NODETYPE")] NODETYPE type);

        /// <summary>
		/// Sieve NodeCol with specified name.
		/// </summary>
		/// <param name='pIRNodeCols'>
		/// source nodes 
		/// </param>
		/// <param name='Name'>
		/// name to look for
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given <c>Name</c>  and were contained in <c>pIRNodeCols</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(9)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol SieveNodeColByName([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol pIRNodeCols, 
                                                                [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

        /// <summary>
		/// Return variables with a specific data source attribute.
		/// </summary>
		/// <param name='pIRNodeCols'>
		/// source variables 
		/// </param>
		/// <param name='dataSrcAttribs'>
		/// data source attribute to look for
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given  data source attribute  and were contained in <c>pIRNodeCols</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(10)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol SieveNodeColByDataSrcAttribs([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol pIRNodeCols, 
                                                                               [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.DATASRCATTRIBTYPE")] DATASRCATTRIBTYPE dataSrcAttribs);

        /// <summary>
		/// Sieve NodeCol with specified declaration type (or part of).
		/// </summary>
		/// <param name='pIRNodeCols'>
		/// source nodes 
		/// </param>
		/// <param name='declType'>
		/// declaration type to look for
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given <c>declType</c>  and were contained in <c>pIRNodeCols</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(11)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol SieveNodeColByDeclType([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol pIRNodeCols, 
                                                                   [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.DECLTYPETYPE")] DECLTYPETYPE declType);

        /// <summary>
		/// Return variables with a specific data source attribute.
		/// </summary>
		/// <param name='pIRNodeCols'>
		/// source variables 
		/// </param>
		/// <param name='dataSrcAttribs'>
		/// data source attribute to look for
		/// </param>
		/// <returns>
		/// a collection of nodes, that have the given data source attribute and were contained in <c>pIRNodeCols</c>.
		/// </returns>
		[System.Runtime.InteropServices.DispId(12)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol SieveNodeColByDataSrcAttribsWithoutScope([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NodeCol pIRNodeCols, 
                                                                                         [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.DATASRCATTRIBTYPE")] DATASRCATTRIBTYPE dataSrcAttribs);
    }

    /// <summary>
	/// Interface IRNodes
	/// </summary>
	/// <remarks>
	/// RoleEE, collection of strongly typed nodes
	/// </remarks>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Runtime.InteropServices.Guid("45934B80-0A3E-11D4-B212-0090275D4AE3")]
	
	public interface IRNodes : System.Collections.IEnumerable
	{
		/// <summary>
		/// Interface supports _NewEnum property (propget, id=DISPID_NEWENUM). 
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// TypeLibType 4160 marks this as a dual, dispatchable interface, so callers may bind either
    /// through the vtable or through the DispIds. The vtable slots follow the declaration order of
    /// the members below. Reordering, inserting or removing a member shifts every later slot and
    /// breaks early-bound callers, even though the DispIds stay the same.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(4160)]
	[System.Runtime.InteropServices.Guid("3B240941-15FA-11D4-B21D-0090275D4AE3")]
	
	public interface ISecRFileDataSrc : IRFileDataSrc
	{
		/// <summary>
		/// Name of data source
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
string Name
		{
			// The accessor repeats the property's DispId 1. Both must stay equal, or late-bound
			// and early-bound access would reach different members. There is no setter, so the
			// name can only be read through this interface.
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
		}
		/// <summary>
		/// root nodes of data source
		/// </summary>
		/// <remarks>
		/// RoleEE
		/// </remarks>
		[System.Runtime.InteropServices.DispId(2)]
Node RootNode
		{
			// The root node is returned as a COM interface pointer, and there is no setter. To
			// change the tree, work on the nodes reached from this root rather than replacing it.
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
		}
		/// <summary>
		/// Project that owns the datasource
		/// </summary>
		/// <remarks>
		/// RoleEE
		/// </remarks>
		[System.Runtime.InteropServices.DispId(3)]
Project Project
		{
			// The getter and setter share DispId 3, which makes them the propget and propput pair
			// of one property. Give both the same number if either changes. The getter is declared
			// first so that its vtable slot comes before the setter's.
			[System.Runtime.InteropServices.DispId(3)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
			// The owning project is passed in as an interface pointer.
			[System.Runtime.InteropServices.DispId(3)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set;
		}
		/// <summary>
		/// data source attributes
		/// </summary>
		[System.Runtime.InteropServices.DispId(4)]
		[System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.DATASRCATTRIBTYPE")]
DATASRCATTRIBTYPE Attributes
		{
			// Attributes travels as a DATASRCATTRIBTYPE value. The same type is the filter passed
			// to SieveNodeColByDataSrcAttribs, so a value written here is what those sieves
			// compare against.
			[System.Runtime.InteropServices.DispId(4)]
			[return: System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.DATASRCATTRIBTYPE")]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
			// The setter keeps the same DispId 4 and alias as the getter. Changing one without the
			// other splits the property in two for dispatch callers.
			[System.Runtime.InteropServices.DispId(4)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.ComAliasName("Interop.CXPROJDATALib.DATASRCATTRIBTYPE")] set;
		}
		/// <summary>
		/// source modification number
		/// </summary>
		[System.Runtime.InteropServices.DispId(5)]
int Modified
		{
			// The modification number is a 32-bit signed int. Any rule for how it grows or wraps
			// lives in the COM object, not in this declaration.
			[System.Runtime.InteropServices.DispId(5)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
			// The setter takes a plain int with no marshalling attribute, because int maps
			// directly to a COM long.
			[System.Runtime.InteropServices.DispId(5)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In] set;
		}
		/// <summary>
		/// complete file location on disk
		/// </summary>
		[System.Runtime.InteropServices.DispId(10)]
string FilePath
		{
			// FilePath can only be read here. Its DispId 10 leaves a gap after 5, so the numbers
			// need not be consecutive, but each one must match the type library.
			[System.Runtime.InteropServices.DispId(10)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
		}
		/// <summary>
		/// name of the section, e.g. UNIT
		/// </summary>
		[System.Runtime.InteropServices.DispId(20)]
string Section
		{
			// Section uses DispId 20 for both accessors and is marshalled as a BSTR in each
			// direction.
			[System.Runtime.InteropServices.DispId(20)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
			// The section name is handed over as a BSTR. A null managed string becomes a null
			// BSTR.
			[System.Runtime.InteropServices.DispId(20)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
		}
	}

	/// <summary>
	/// RoleEE, node types
	/// </summary>
	
	
	public enum NODETYPE
	{
		
		/// <summary>
		/// The values are bit masks, so a filter can OR several kinds together. The enum has no
		/// Flags attribute, so combined values must be built with casts or bitwise operators on the
		/// enum. ToString on such a value prints a number rather than names.
		/// </summary>
		kNodeTypeFileDataSrc = 0x1, 
		/// <summary>
		/// String data sources use bit 1, next to file data sources on bit 0.
		/// </summary>
		kNodeTypeStrDataSrc = 0x2, 
		/// <summary>
		/// 0xF matches file (0x1) and string (0x2) data sources, and also two low bits that have no
		/// name here.
		/// </summary>
		kNodeTypeAnyDataSrc = 0xF, 
		
		/// <summary>
		/// 0xFFFF covers the whole low 16 bits, including every data source bit. The system and
		/// data source kinds therefore never overlap the source-node kinds, which start at 0x10000.
		/// </summary>
		kNodeTypeSystemNode = 0xFFFF, 
		/// <summary>
		/// Bits 16 to 18 hold the three POU kinds, one bit each.
		/// </summary>
		kNodeTypeProgram = 0x10000, 
		kNodeTypeFunction = 0x20000, 
		kNodeTypeFunctionBlock = 0x40000, 
		/// <summary>
		/// 0x70000 is program (0x10000) plus function (0x20000) plus function block (0x40000).
		/// </summary>
		kNodeTypeAnyPouNode = 0x70000, 
		/// <summary>
		/// Basic types and type definitions sit on bits 19 and 20.
		/// </summary>
		kNodeTypeBasicTypeNode = 0x80000, 
		kNodeTypeTypeDef = 0x100000, 
		/// <summary>
		/// 0x180000 is basic type (0x80000) plus type definition (0x100000), so this mask matches
		/// both.
		/// </summary>
		kNodeTypeAnyTypeDef = 0x180000, 
		/// <summary>
		/// Bits 21 to 26 each stand for one kind of variable declaration.
		/// </summary>
		kNodeTypeGlobalVar = 0x200000, 
		kNodeTypeExternalVar = 0x400000, 
		kNodeTypeLocalVar = 0x800000, 
		kNodeTypeInputVar = 0x1000000, 
		kNodeTypeOutputVar = 0x2000000, 
		kNodeTypeInOutVar = 0x4000000, 
		/// <summary>
		/// 0xFE00000 covers the six variable bits from 0x200000 to 0x4000000, which add up to
		/// 0x7E00000. It also covers bit 27 (0x8000000), which has no name of its own here.
		/// </summary>
		kNodeTypeAnyVarNode = 0xFE00000, 
		/// <summary>
		/// 0xFFF0000 covers bits 16 to 27, so it includes every POU, type and variable mask above
		/// and none of the system bits.
		/// </summary>
		kNodeTypeSrcNode = 0xFFF0000, 
		/// <summary>
		/// 0xFFFFFFF is kNodeTypeSystemNode (0xFFFF) ORed with kNodeTypeSrcNode (0xFFF0000), so
		/// every named kind matches. The top four bits of the int stay clear, which keeps the value
		/// positive.
		/// </summary>
		kNodeTypeAnyNode = 0xFFFFFFF
	}

    /// <summary>
	/// RoleEE, collection class whose 'Create' function returns a strongly typed collection of nodes
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(
        System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	
	[System.Runtime.InteropServices.Guid("000702B8-1501-11D4-B21C-0090275D4AE3")]
	public class NodeColClass : IRNodeCol, NodeCol
	{
		/// <summary>
		/// RoleEE, collection containing all nodes of the instance sent 
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// The class members must follow IRNodeCol in the same order with the same DispIds. Each
		/// one is extern with InternalCall, so the runtime forwards the call to the COM object and
		/// there is no managed body to edit.
		/// </summary>
		[System.Runtime.InteropServices.DispId(10)]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] public virtual extern void AddNodes([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Nodes pIRNodes);
		
		/// <summary>
		/// AddNode appends a single node to the end of the collection, while AddNodes appends a
		/// whole Nodes collection.
		/// </summary>
		[System.Runtime.InteropServices.DispId(11)]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] public virtual extern void AddNode([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Node pIRNode);
		
		/// <summary>
		/// RemoveNode uses DispId 12 and RemoveNodes uses 13, the same numbers as in IRNodeCol.
		/// Swapping them would make dispatch callers run the other method.
		/// </summary>
		[System.Runtime.InteropServices.DispId(12)]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] public virtual extern void RemoveNode([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Node pIRNode);
		
		/// <summary>
		/// RemoveNodes takes a Nodes collection, not a NodeCol, matching the parameter type of
		/// AddNodes.
		/// </summary>
		[System.Runtime.InteropServices.DispId(13)]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] public virtual extern void RemoveNodes([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Nodes pIRNodes);
	}
}
