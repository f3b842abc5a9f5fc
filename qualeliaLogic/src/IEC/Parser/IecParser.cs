namespace qualelia.qualeliaLogic.IEC.Parser
{
	/// <summary tag="adm">
	/// Dient zur Analyse von IEC_61131-3 Quelltexten
	/// </summary>
	public class IecParser
	{
		/// <summary tag="adm">
		/// Konstruktor
		/// </summary>
		public IecParser()
		{
		}
	}
}
