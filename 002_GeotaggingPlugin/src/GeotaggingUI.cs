using DarkUI.Docking;

namespace GeotaggingPlugin
{
    /// <summary>
    /// The geo tagging tool's document in the host's main view.
    /// </summary>
    public class GeotaggingUI : DarkDocument
    {
        public GeotaggingUI()
        {
            DockText = "Geo tagging tool";
        }
    }
}
