/*
 * Serializes StyledNode values by adding colour and font style arguments after the base node
 * arguments. Only non-default styling is written: both colours Color.Empty and FontStyle.Regular
 * count as default. The four combinations of colour set or not and style Regular or not each
 * select a different constructor shape.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;
using JalveVex.Windows.Forms.Data;

namespace JalveVex.Windows.Forms.Design
{
	public class StyledNodeConverter : NodeConverter
	{
		
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor) && value is StyledNode)
			{
				StyledNode node = value as StyledNode;
				ConstructorSpec paramsInfo = ConstructorSpec.Empty;
				// No styling at all uses the plain node constructor shape.
				if (node.BackColor == Color.Empty && node.ForeColor == Color.Empty && node.FontStyle == FontStyle.Regular)
				{
					paramsInfo = CreateConstructorSpec(node, typeof(StyledNode),null,null);
				}
				if (node.BackColor != Color.Empty || node.ForeColor != Color.Empty)
				{
					if (node.FontStyle == FontStyle.Regular)
					{
						// ForeColor precedes BackColor, e.g. a node with only ForeColor Red
						// appends (Red, Empty); both colours are passed even if only one is set.
						paramsInfo =CreateConstructorSpec(node,typeof(StyledNode), new Type[]{typeof(Color), typeof(Color)},new object[2]{node.ForeColor, node.BackColor});
					}
				}
				// Every combination of colour set and style Regular is matched by exactly one
				// branch, so paramsInfo never stays Empty when GetConstructor is called.
				if (node.BackColor == Color.Empty && node.ForeColor == Color.Empty && node.FontStyle != FontStyle.Regular)
				{
					paramsInfo = CreateConstructorSpec(node, typeof(StyledNode), new Type[]{typeof(FontStyle)}, new object[] {node.FontStyle});
				}
				else
					if (node.BackColor != Color.Empty || node.ForeColor != Color.Empty)
					{
						if (node.FontStyle != FontStyle.Regular)
						{
							paramsInfo =CreateConstructorSpec(node,typeof(StyledNode), new Type[]{typeof(Color), typeof(Color), typeof(FontStyle)},
								new object[]{node.ForeColor, node.BackColor,node.FontStyle});
						}
					}
				// If StyledNode lacks the chosen overload, the base NodeConverter path handles the
				// value instead.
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
