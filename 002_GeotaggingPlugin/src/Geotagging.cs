/*
 * Describes a geotagging tool to the host through fixed name, menu path and version values; Run
 * opens a new GeotaggingUI as a document in the main view.
 */
using DarkUI.Docking;
using GDPlugin;
using gdGCS;

namespace GeotaggingPlugin
{
    public class Geotagging : IPlugin
    {
        public DarkToolWindow pluginUI { get; set; }

        public bool isWidget
        {
            get
            {
                return false;
            }
        }

        public string Name
        {
            get
            {
                return "Geo tagging tool";
            }
        }

        public string MenuPath
        {
            get
            {
                return "Tools/Geo tagging tool";
            }
        }

        public string gcsVersion
        {
            get
            {
                return "1.8.11.0";
            }
        }
        public bool isLicenseValidated { get; set; }

        public void RunOnStart()
        {
            // Startup only clears pluginUI, and Run never sets it, since the interface is shown as
            // a document instead.
            pluginUI = null;
        }

        public void Run()
        {
            // A new GeotaggingUI is constructed on every call and passed along with the name
            // PluginGeotaggingTool.
            MainView.GetInstance().CreateActivateDocument(new GeotaggingUI(), "PluginGeotaggingTool");
        }

        public void RunOnClose()
        {

        }
    }
}
