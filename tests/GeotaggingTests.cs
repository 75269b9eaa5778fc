/*
 * Runs the geotagging plugin's start-up and run steps on a UI thread, then checks through the main
 * view singleton that its UI became the active document.
 */
using GeotaggingPlugin;
using Xunit;

namespace Security.Tests
{
    /// <summary>002_GeotaggingPlugin in the host stand-in (needs a display: run under xvfb-run).</summary>
    public class GeotaggingTests
    {
        [Fact]
        public void Run_MakesAGeotaggingUIThe_MainViewsActiveDocument_UnderItsKey()
        {
            // UiThread.Run needs a function with a result, which is why RunInMainView returns
            // true.
            UiThread.Run(RunInMainView);
        }

        static bool RunInMainView()
        {
            GDPlugin.IPlugin plugin = new Geotagging();
            plugin.RunOnStart();
            // RunOnStart leaves the UI unbuilt; only Run creates it.
            Assert.Null(plugin.pluginUI);
            plugin.Run();

            gdGCS.MainView view = gdGCS.MainView.GetInstance();
            var document = Assert.IsType<GeotaggingUI>(view.ActiveDocument);
            Assert.Same(document, view.Documents["PluginGeotaggingTool"]);
            Assert.Equal(plugin.Name, document.DockText);
            // The UI opens even though the license flag stays false.
            Assert.False(plugin.isLicenseValidated);
            return true;
        }
    }
}
