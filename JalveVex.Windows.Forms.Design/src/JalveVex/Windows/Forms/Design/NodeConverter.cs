/*
 * Lets the designer turn a Node into an InstanceDescriptor, which names a public constructor and
 * the values to pass to it. CreateConstructorSpec picks the constructor shape from whether the
 * node has children and whether its State is Unspecified, and subclasses can append their own
 * trailing arguments to that shape. ConvertTo then looks up the matching constructor by
 * reflection. If none matches, or the value is not a Node, it defers to the base TypeConverter.
 */
using JalveVex.Obfuscator;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms.Design;
using JalveVex.Windows.Forms.Data;

namespace JalveVex.Windows.Forms.Design
{
	[NotObfuscate]
	public class NodeConverter : TypeConverter
	{
		/// <summary>
		/// Pairs a target type with parallel arrays of parameter types and argument values;
		/// ArgTypes selects the constructor overload and Args supplies the values in the same
		/// order, so both arrays must keep equal length.
		/// </summary>
		internal struct ConstructorSpec
		{
			public Type TargetType;
			public Type[] ArgTypes;
			public object[] Args;

			/// <summary>
			/// Builds new arrays with the extra entries after the existing ones, e.g. ArgTypes
			/// [object] plus [int, int] becomes [object, int, int]; ArgTypes and Args must already
			/// be non-null, so this cannot extend Empty.
			/// </summary>
			public void AppendArguments(Type[] types, object[] objects)
			{
				Type[] newArgTypes = new Type[ArgTypes.Length + types.Length];
				Array.Copy(ArgTypes, newArgTypes, ArgTypes.Length);
				Array.Copy(types, 0, newArgTypes, ArgTypes.Length, types.Length);
				ArgTypes = newArgTypes;
				object[] newArgs = new object[Args.Length + objects.Length];
				Array.Copy(Args, newArgs, Args.Length);
				Array.Copy(objects, 0, newArgs, Args.Length, objects.Length);
				Args = newArgs;
			}
			public ConstructorSpec(Type type, Type[] argTypes, object[] args)
			{
				this.TargetType = type;
				this.ArgTypes = argTypes;
				this.Args = args;
			}
			public static ConstructorSpec Empty
			{
				get{return new ConstructorSpec(null,null,null);}
			}
			/// <summary>
			/// Type.GetConstructor matches only a public instance constructor with exactly these
			/// parameter types and returns null when none exists.
			/// </summary>
			public MemberInfo GetConstructor()
			{
				return TargetType.GetConstructor(ArgTypes);
			}
		}
		/// <summary>
		/// Base arguments are the value, then the children array only if there are children, then
		/// State only if it is not Unspecified; e.g. a leaf with a set State yields (object,
		/// NodeState).
		/// </summary>
		internal virtual ConstructorSpec CreateConstructorSpec(Node node, Type type, Type[] types, object[] values)
		{
			object[] vals = null;
			Type[] argTypes = null;
			if (node.HasChildren)
			{
				Node[] chld = new Node[node.Items.Count];
				node.Items.CopyTo(chld,0);
				if (node.State == NodeState.Unspecified)
				{
					argTypes = new Type[2]{typeof(object),typeof(Node[])};
					vals = new object[2]{node.Value,chld};
				}
				else
				{
					argTypes = new Type[3]{typeof(object), typeof(Node[]),typeof(NodeState)};
					vals = new object[3] {node.Value, chld, node.State};
				}
			}
			else
			{
				if (node.State == NodeState.Unspecified)
				{
					argTypes = new Type[1]{typeof(object)};
					vals = new object[1]{node.Value};
				}
				else
				{
					argTypes = new Type[2]{typeof(object), typeof(NodeState)};
					vals = new object[2] {node.Value, node.State};
				}
			}
			ConstructorSpec p = new ConstructorSpec(type, argTypes, vals);
			// Extra arguments are appended only when both arrays are non-null and non-empty;
			// otherwise the base shape is used unchanged.
			if (types!=null && types.Length>0 && values!=null && values.Length>0)
				p.AppendArguments(types, values); 
			return p;
		}

		/// <summary>
		/// Reporting InstanceDescriptor as a target lets designer code serialization ask this
		/// converter how to construct a node.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo (context, destinationType);
		}


		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null) 
			{
				throw new ArgumentNullException(global::App.Resources.StringTable.ReadText1510_30());
			}
			if (destinationType == typeof(InstanceDescriptor) && value is Node)
			{
				Node node = value as Node;
				ConstructorSpec paramsInfo = CreateConstructorSpec(node, typeof(Node), null, null);
				MemberInfo ctor = paramsInfo.GetConstructor();
				// A null result means the node type lacks a constructor for this shape, so
				// conversion falls through to the base class.
				if (ctor != null)
				{
					return new InstanceDescriptor(ctor, paramsInfo.Args);
				}
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
	}
}
