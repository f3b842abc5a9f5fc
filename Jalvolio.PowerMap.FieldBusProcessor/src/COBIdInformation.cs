/*
 * Holds a COB id and an index string together with the IFieldBusDataInfo element they belong to.
 * The id and parameter name can be changed later, while the index and the element are set only by
 * the constructor.
 */
using System;

namespace Jalvolio.PowerMap.FieldBusProcessor
{
	/// <summary>
	/// Summary description for COBIdInformation.
	/// </summary>
	public class COBIdInformation
	{
		public COBIdInformation(string cobID, string index, IFieldBusDataInfo dataInfoElement)
		{
			this.cobID			= cobID;
			this.index			= index;
			this.dataInfoElement= dataInfoElement;
		}

		private string cobID				= "";
		private string index				= "";
		/// <summary>
		/// The constructor does not set this, so it stays empty until a value is assigned through
		/// ParameterName.
		/// </summary>
		private string parameterName		= "";
		private IFieldBusDataInfo dataInfoElement = null;


		public string CobID
		{
			set{ this.cobID = value; }
			get{ return this.cobID; }
		}

		public string Index
		{
			get{ return this.index; }
		}

		public IFieldBusDataInfo DataInfoElement
		{
			get{ return this.dataInfoElement; }
		}

		public string ParameterName
		{
			get{ return this.parameterName; }
			set{ this.parameterName = value; }
		}
	}
}
