/*
 * Two orientations; Vertical is zero as the first member.
 */
namespace qualelia.Utility.Controls
{
    public enum Orientation { Vertical, Horizontal };
}
