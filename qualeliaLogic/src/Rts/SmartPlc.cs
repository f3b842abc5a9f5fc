/*
 * Models a controller as a set of platforms, each with a display name, a hardware name, a validity
 * flag and its own list of connections. Every type is marked serializable, so the whole object
 * graph can be serialized together.
 */
using System;

using qualelia.qualeliaLogic.Rts.Collections;

namespace qualelia.qualeliaLogic.Rts
{
  [Serializable]
	public class RtsSmartPlc
	{
    private RtsPlatformCollection colrplPlatforms = new RtsPlatformCollection();
    private RtsPlatform rplDefault;

    public RtsSmartPlc()
    {      
    }

    /// <summary>
    /// Returns the same collection instance on every call and has no setter, so callers change its
    /// contents rather than replace it.
    /// </summary>
    public RtsPlatformCollection Platforms
    {
      get { return colrplPlatforms;	}
    }
	}

  [Serializable]
  public class RtsPlatform
  {
    private string sName;
    private string sNameHw;
    private bool bValid;

    private RtsConnectionCollection colrcnConnections = new RtsConnectionCollection();
    public RtsPlatform() 
    {}
    
    public RtsPlatform(string sName, string sNameHw, bool bValid) 
    {
      this.sName = sName;
      this.sNameHw = sNameHw;
      this.bValid = bValid;
    }

    public string Name
    {
      get { return sName; }
      set { sName = value;}
    }
    public string HardwareName
    {
      get { return sNameHw; }
      set { sNameHw = value;}
    }
    public bool Valid
    {
      get { return bValid; }
      set { bValid = value;}
    }

    public RtsConnectionCollection Connections
    {
      get { return colrcnConnections; }
    }

    /// <summary>
    /// True only when the platform is flagged valid and has at least one connection; a valid
    /// platform with zero connections gives false.
    /// </summary>
    public bool IsAvailable()
    {
      return (bValid && colrcnConnections.Count > 0);
    }

    /// <summary>
    /// Shows the name, which stays null if the parameterless constructor was used and Name was
    /// never set.
    /// </summary>
    public override string ToString()
    {
      return Name;
    }
  }

  /// <summary>
  /// A single input or output of the Platform
  /// </summary>
  [Serializable]
  public class RtsConnection
  {
    private string sName;    
  
    public RtsConnection() {}
    
    public RtsConnection(string sName)
    {
      this.sName = sName;
    }

    public string Name 
    { 
      get { return sName; }
      set { sName = value;}
    }

  }
}
