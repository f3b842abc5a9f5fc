/*
 * Serializes TreeViewNode values, appending ImageIndex and SelectedImageIndex after the base node
 * arguments unless both are -1.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using JalveVex.Windows.Forms.Data;

namespace JalveVex.Windows.Forms.Design
{
	public class TreeNodeConverter : NodeConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value is TreeViewNode)
			{
				TreeViewNode node = value as TreeViewNode;
				ConstructorSpec paramsInfo = ConstructorSpec.Empty;
				// -1 is taken to mean no image; if either index is set, both are passed, e.g.
				// ImageIndex 2 and SelectedImageIndex -1 append (2, -1).
				if (node.ImageIndex==-1 && node.SelectedImageIndex==-1)
				{
					paramsInfo = CreateConstructorSpec(node, typeof(TreeViewNode),null,null);
				}
				else
				{
					paramsInfo = CreateConstructorSpec(node,typeof(TreeViewNode), new Type[]{typeof(int), typeof(int)},new object[2]{node.ImageIndex,node.SelectedImageIndex});
				}
				// With no matching constructor, conversion falls through to the base
				// NodeConverter.
				MemberInfo ctor = paramsInfo.GetConstructor();
				if (ctor != null)
				{
					return new InstanceDescriptor(ctor, paramsInfo.Args);
				}
			}
			return base.ConvertTo (context, culture, value, destinationType);

		}
	}
}
