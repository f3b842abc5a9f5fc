/*
 * Defines preferences as a tree: IViewPreferences holds top-level nodes with load, save and
 * dispose calls, and each node has a name, an image, a Control and child nodes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace qualelia.Client.View
{
    public interface IViewPreferences
    {
        List<IViewPreferencesNode> Nodes { get; }
        void LoadPreferences();
        void SavePreferences();
        void Dispose();
    }

    public interface IViewPreferencesNode
    {
        string NodeName { get; }
        Image NodeImage { get; }
        Control PreferencesControl { get; }
        List<IViewPreferencesNode> Nodes { get; }
    }
}
