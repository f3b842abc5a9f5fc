/*
 * Connection settings for one server, written to and read from XML. The plain Password is excluded
 * and is stored through EncryptedPassword under the Password element.
 */
using System;
using qualelia.Utility;
using System.Xml;
using System.Xml.Serialization;

namespace qualelia.Client
{
	/// <summary>
	/// Objectje dat alle nodige info bevat om eenn connectie tot eenn server te leggen
	/// </summary>
	[Serializable]
	public class ServerInfo
	{
		[XmlElement("Address")]
		private String address="";
        [XmlElement("PortNr")]
        public int PortNr = 0;
        [XmlElement("Type")]
		public String SrvType = "";
        [XmlElement("UserName")]
        public String UserName;
        [XmlIgnore]
        public String Password;

        public ServerInfo()
        {
            this.Address = "localhost";
            PortNr = 9170; //qualeliaServer default
            // The default type is qualeliaServer's full name, as Type.ToString gives it.
            SrvType = typeof(qualeliaServer).ToString();
        }

        public ServerInfo(String address, int portNr, Type srvType)
        {
            this.Address = address;
            this.PortNr = portNr;
            SrvType = srvType.ToString();
        }

		public String Address 
		{
			get
			{
				return address;
			}
			set
			{
				address = value; 
			}
		}

        [XmlElement("Password")]
        public String EncryptedPassword
        {
            get
            {
                // The getter encrypts on every read with the local-machine key type. The setter
                // decrypts whatever the XML holds into Password.
                return DPAPI.Encrypt(DPAPI.KeyType.LocalMachine, Password);
            }
            set
            {
                Password = DPAPI.Decrypt(value);
            }


        }
    }
}
