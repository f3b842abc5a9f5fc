/*
 * Describes one logic channel by its id string. The name, both comments and the digital flag are
 * all derived from that id, the data type is the given vartype plus 1000, and unit and timebase
 * are fixed values.
 */
using System;

using qualelia.Utility;
using qualelia.IoConfiguration;

namespace qualelia.Client
{
	 internal class LogicChannel : qualelia.Client.Data.IChannel
	{
		private int			vartype = 0;
		private string		id=string.Empty;

		#region Constructor

		internal LogicChannel(string id, int vartype )
		{
			this.id = id;

			//change of vartype
			this.vartype = 1000 + vartype;   
		}

		#endregion 
        
		public string IdString
		{
			get
			{
				return id;
			}
		}

	
		#region IChannel Members

		/// <summary>
		/// Returns the part after '#' only when the id holds exactly one '#'. For example,
		/// "grp#sig" gives "sig", and any other id is returned whole.
		/// </summary>
		public string Name
		{
			get
			{
				if (IdString.Contains("#"))
				{
				    if (IdString.Split('#').Length ==2)
						return IdString.Split('#')[1];
				}
			    return IdString;
			}
		}

		public string Unit
		{
			get
			{
				return string.Empty;
			}
		}

		public bool Digital
		{
			get
			{
                return LogicServer.IdIsDigital(IdString);
			}
		}

		public int ImageIndex
		{
			get
			{
				if (!Digital)
					return 0; //analog
				else
					return 1; //digital
			}
		}

		public int Timebase
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// The text before the first '.', or empty when the id has no '.'. For example, "a.b.c"
		/// gives "a".
		/// </summary>
		public string Comment1
		{
            get
            {
                if (IdString.Contains("."))
                {
                    if (IdString.Split('.').Length > 0)
                        return IdString.Split('.')[0];
                }
                return string.Empty;
            }
		}

		/// <summary>
		/// The text between the first and second '.'. For example, "a.b.c" gives "b", and an id
		/// without '.' gives empty.
		/// </summary>
		public string Comment2
		{
			get
			{
				if (IdString.Contains("."))
				{
    				if (IdString.Split('.').Length > 1)
						return IdString.Split('.')[1];
				}
                return string.Empty;
			}
		}

		public int DataType
		{
			get
			{
				return vartype;
			}
		}
		#endregion
	}
}
