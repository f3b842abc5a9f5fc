using System.Windows.Data;
using System.Runtime.InteropServices;
using System.Globalization;
using NSZipLib.Properties;

namespace NSZipLib
{
  /// <summary>
  /// Provides access properties to the localized resource strings
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  internal class CultureResources
  {
    /// <summary>
    /// Gets or sets the resource provider.
    /// </summary>
    /// <value>
    /// The resource provider.
    /// </value>
    private static ObjectDataProvider resourceProvider;

    /// <summary>
    /// Gets the resource provider.
    /// </summary>
    /// <returns></returns>
    public Resources GetResourceInstance()
    {
      // Each call returns a new instance rather than a shared one.
      return new Resources();
    }

    /// <summary>
    /// Gets or sets the resource provider.
    /// </summary>
    /// <value>
    /// The resource provider.
    /// </value>
    public static ObjectDataProvider ResourceProvider
    {
      get { return resourceProvider; }
      set { resourceProvider = value; }
    }

    /// <summary>
    /// Changes the culture.
    /// </summary>
    /// <param name="culture">The culture.</param>
    public static void ChangeCulture(CultureInfo culture)
    {
      // Every Resources string read after this uses the new culture, including the messages shown
      // by ZipLib.
      Resources.Culture = culture;

      // ResourceProvider must be set before this is called; while it is null this line throws
      // after the culture has already changed.
      ResourceProvider.Refresh();
    }
  }
}
