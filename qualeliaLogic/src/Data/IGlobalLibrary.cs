/*
 * Global library access that exposes only its data type store.
 */
namespace qualelia.qualeliaLogic.Data
{
    public interface IGlobalLibrary
    {
        IDataTypes DataTypes { get; }
    }
}
