/*
 * Holds a transaction id, a stamp and an untyped list of variables, each with a name, a type code
 * and a validity flag.
 */
using System;
using System.Collections;

using System.Windows.Forms;

namespace qualelia.Client
{
	[Serializable]
	internal class requestData
	{
		internal class variableData
		{
            public String variablename;
			public int type; //real / bool
			public bool valid; // of niet
		}

		public int transactionId;
		public int stamp;
		public ArrayList variables;

	}
}
