namespace NSZipLib.Properties
{
  using System.Globalization;
  using System.Resources;

  /// <summary>
  /// A strongly-typed resource class for looking up localized strings.
  /// </summary>
  public class Resources
  {
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    /// <summary>
    /// Returns the cached ResourceManager instance used by this class.
    /// </summary>
    public static ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
          resourceMan = new ResourceManager("NSZipLib.Properties.Resources", typeof(Resources).Assembly);
        return resourceMan;
      }
    }

    /// <summary>
    /// Overrides the current thread's CurrentUICulture for all lookups through this class.
    /// </summary>
    public static CultureInfo Culture
    {
      get { return resourceCulture; }
      set { resourceCulture = value; }
    }

    /// <summary>
    /// Looks up a localized string similar to: The folder "{0}" already exists and is not empty.
    /// </summary>
    public static string String_Msg_Subdirectory_Exist
    {
      get { return ResourceManager.GetString("String_Msg_Subdirectory_Exist", resourceCulture); }
    }

    /// <summary>
    /// Looks up a localized string similar to: Error.
    /// </summary>
    public static string String_Title_Error
    {
      get { return ResourceManager.GetString("String_Title_Error", resourceCulture); }
    }
  }
}
