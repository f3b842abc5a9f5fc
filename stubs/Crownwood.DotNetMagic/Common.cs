// Stand-in for the DotNetMagic library's Common namespace (visual style enum).
namespace Crownwood.DotNetMagic.Common
{
    public enum VisualStyle { IDE, Plain, Office2003, IDE2005 }
}
