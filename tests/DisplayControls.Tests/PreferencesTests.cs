/*
 * Checks that the plugin's preference pages write the display manager settings out and that
 * Preferences.LoadFromRegistry reads them back. The toolbar flag and update time are set to
 * recognisable values and saved through the pages. The test then overwrites them in memory and
 * reloads, so the final values can only have come from the registry. finally puts back the
 * original values and saves them again.
 */
using System;
using qualelia.Client.DisplayControls;
using qualelia.Client.View;
using Xunit;

namespace DisplayControls.Tests
{
    public class PreferencesTests
    {
        [Fact]
        public void PreferencesPagesSaveToRegistryAndLoadBack()
        {
            GraphManViewPlugin plugin = new GraphManViewPlugin();
            plugin.SetHost(new FakeHost());
            bool original = Preferences.DisplayManager.ShowToolbar;
            TimeSpan originalTime = Preferences.DisplayManager.UpdateTime;
            try
            {
                // The new values differ from the originals, so a reload that keeps them proves
                // they were stored.
                Preferences.DisplayManager.ShowToolbar = !original;
                Preferences.DisplayManager.UpdateTime = TimeSpan.FromMilliseconds(250);
                IViewPreferences prefs = plugin.GetPreferences();
                prefs.LoadPreferences();
                // one page for the view, with one page per widget type below it
                Assert.Single(prefs.Nodes);
                // Only a lower bound on the widget pages is asserted, so adding widget types does
                // not break the test.
                Assert.True(prefs.Nodes[0].Nodes.Count >= 9);
                prefs.SavePreferences();
                prefs.Dispose();

                Preferences.DisplayManager.ShowToolbar = original;
                // Zero differs from the 250 ms that was saved, so the later assertion fails unless
                // LoadFromRegistry replaces it.
                Preferences.DisplayManager.UpdateTime = TimeSpan.Zero;
                Preferences.LoadFromRegistry();
                Assert.Equal(!original, Preferences.DisplayManager.ShowToolbar);
                Assert.Equal(250, Preferences.DisplayManager.UpdateTime.TotalMilliseconds);
            }
            finally
            {
                Preferences.DisplayManager.ShowToolbar = original;
                Preferences.DisplayManager.UpdateTime = originalTime;
                // Writes the restored values back, so the registry holds the originals again.
                Preferences.SaveToRegistry();
            }
        }
    }
}
