/*
 * A property-grid editor for NodeCollection values: it opens NodeEditorForm modally and returns
 * whatever that form returns. The node types the form may create are found by reflection over the
 * NodeBase assembly and cached for the process.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.Reflection;
using System.ComponentModel;

using JalveVex.Windows.Forms.Data;
using JalveVex.Windows.Forms;
using App.Resources;
using JalveVex.Collections;

namespace JalveVex.Windows.Forms.Design
{
	[JalveVex.Obfuscator.NotObfuscate()]
	public class NodeCollectionEditor:UITypeEditor
	{
		private static Type[] constItems=null;
		public NodeCollectionEditor()
		{
		}

		#region EditValue

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// A value that is not a NodeCollection is returned unchanged without opening any form.
			NodeCollection nodes = value as NodeCollection;
			if(nodes!=null)
			{
				string title = string.Empty;
				if(context!=null)
				{
					// The title joins the instance's ToString and the property's display name with
					// a dot; without a context the untitled form is used.
					title=context.Instance.ToString();
					title+='.'+context.PropertyDescriptor.DisplayName;
				}
				// Any exception from the form is swallowed, and the original value is returned.
				try
				{
					if(title!=string.Empty)
					{
						return NodeEditorForm.EditNodesWithTitle(title,nodes,GetNodeTypes());
					}
					else
					{
						return NodeEditorForm.EditNodes(nodes,GetNodeTypes());
					}
				}
				catch(Exception)
				{
				}
			}
			return value;
		}
		#endregion

		#region --Static members--
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		internal static Assembly GetNodeAssembly()
		{
			return typeof(NodeBase).Assembly;
		}
		

		internal static Type[] GetNodeTypes()
		{
			// The scan result is stored in a static field, so only the first call scans the
			// assembly and later calls reuse that array.
			if(constItems==null)
			{
				Assembly assembly = GetNodeAssembly();
				if(assembly!=null)
				{
					ArrayList list = new ArrayList();
					foreach(Type type in assembly.GetTypes())
					{
						if(type.IsPublic && !type.IsAbstract && type.IsSubclassOf(typeof(NodeBase)))
						{
							// Only attributes declared on the type itself count, and a type is
							// listed only when its attribute says Visible is true.
							DesignTimeVisibleAttribute[] attributes = (DesignTimeVisibleAttribute[])type.GetCustomAttributes(typeof(DesignTimeVisibleAttribute),false);
							if(attributes!=null && attributes.Length>0 && attributes[0].Visible)
							{
								list.Add(type);
							}
						}
					}
					constItems=(Type[])list.ToArray(typeof(Type));
					return constItems;
				}
			}
			return constItems;
		}
		#endregion
	}
}
