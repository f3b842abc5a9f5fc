using System;

namespace qualelia.qualeliaLogic.IEC.Variables
{
	/// <summary>
	/// Summary description for IEC_AccessVar.
	/// </summary>
	[Serializable]
	public class IecAccessVar : IecSimpleVar
	{		
		private IecAccessType eiatAccess;

		/// <summary>
		/// constructor
		/// </summary>
		public IecAccessVar()
		{			
			// Sets the declaration to VAR_ACCESS at construction; the override below exposes only
			// a getter, so callers of this type cannot change it afterwards.
			base.Declaration = IecDeclarationType.VAR_ACCESS; 
		}
	
		/// <summary>
		/// Gets or sets the access type of the variable.
		/// </summary>
		public IecAccessType Access
		{
			get {return eiatAccess; }
			set {eiatAccess = value; }
		}

		/// <summary>
		/// Gets the declaration of the variable.
		/// </summary>
		public override IecDeclarationType Declaration
		{
			// Overrides with a getter only, so the declaration reads from the base class value set
			// in the constructor.
			get { return base.Declaration; }
		}

	}
}
