/*
 * Declares graph commands: play state, auto color and scale, zoom out, adding or clearing
 * channels, and a write-only toolbar switch.
 */
namespace qualelia.Client.View
{
    public interface IControlView
    {
        void GraphSetPlay(bool play);
        bool GraphGetPlay();
        void GraphAutoColor();
        void GraphAutoScale();
        void GraphZoomOut(bool all);
        void AddChannel(string id, bool newGraph, bool newYAxis);
        void DeleteAllChannels();

        bool ShowToolbar { set; }
    }
}
