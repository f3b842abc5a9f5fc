using System;

namespace qualelia.qualeliaLogic.IEC.Variables
{
	/// <summary>
	/// This variable represents an IEC function block instance.
	/// </summary>
	/// <remarks>
	/// 	<para>This type of variable can only be a declared in the PROGRAM, FUNCTION_BLOCK and CONFIGURATION units.</para>
	///		<para>The FB type of this variable must be user defined.</para>
	/// </remarks>
	[Serializable]
	public class IecFuncBlockVar : IecVar
	{
		/// <summary>
		/// Holds any string as given, including null; nothing here checks that the name refers to a
		/// user defined function block type.
		/// </summary>
		private string sFbName;
		/// <summary>
		/// Gets or sets the function block name.
		/// </summary>
		public string FbName
		{
			get { return sFbName; }
			set { sFbName = value; }
		}

		/// <summary>
		/// constructor
		/// </summary>
		public IecFuncBlockVar() : base()
		{}
	}
}
