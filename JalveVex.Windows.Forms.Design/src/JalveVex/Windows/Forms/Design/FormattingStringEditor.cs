using System;

using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;

using App.Resources;
using JalveVex.Windows.Forms.Design;
using JalveVex.Obfuscator;
using JalveVex.Windows.Forms.Grids;
using D=JalveVex.Windows.Forms.Design;
using L=JalveVex.Localized.Localizer;

namespace JalveVex.Windows.Forms.Design
{
	/// <summary>
	/// Summary description for FormatStringEditor.
	/// </summary>
	#if !DEBUG
	[NotObfuscate]
	#endif
	public class FormatStringEditor : UITypeEditor
	{

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			return FormatDialog.PickNumberFormat(value as string);
		}

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

	}
	public class DateTimeFormatStringEditor : FormatStringEditor
	{

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			return FormatDialog.PickDateFormat(value as string);
		}
	}
}
