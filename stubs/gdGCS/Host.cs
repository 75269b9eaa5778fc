// Stand-in for the ground-station host program: the plug-in interface it loads plug-ins through,
// and its main window, which shows the documents plug-ins hand to it.
using System.Collections.Generic;
using System.Windows.Forms;
using DarkUI.Docking;

namespace GDPlugin
{
    public interface IPlugin
    {
        DarkToolWindow pluginUI { get; set; }
        bool isWidget { get; }
        string Name { get; }
        /// <summary>Where the host puts the plug-in's menu entry, as "Menu/Entry".</summary>
        string MenuPath { get; }
        string gcsVersion { get; }
        /// <summary>Set by the host's licence check only; this stand-in never sets it.</summary>
        bool isLicenseValidated { get; set; }
        void RunOnStart();
        void Run();
        void RunOnClose();
    }
}

namespace gdGCS
{
    public class MainView : Form
    {
        private static MainView s_instance;
        private readonly TabControl m_tabs = new TabControl { Dock = DockStyle.Fill };

        /// <summary>The documents shown, each by the key it was handed with.</summary>
        public Dictionary<string, DarkDocument> Documents { get; } = new Dictionary<string, DarkDocument>();
        public DarkDocument ActiveDocument { get; private set; }

        private MainView()
        {
            Text = "gdGCS";
            Width = 900;
            Height = 600;
            Controls.Add(m_tabs);
        }

        public static MainView GetInstance()
        {
            if (s_instance == null || s_instance.IsDisposed)
                s_instance = new MainView();
            return s_instance;
        }

        /// <summary>Shows the document in a tab titled with its DockText, in place of one held under
        /// the same key, and makes it the active one.</summary>
        public void CreateActivateDocument(DarkDocument document, string key)
        {
            if (Documents.TryGetValue(key, out DarkDocument old) && old != document)
            {
                m_tabs.TabPages.Remove((TabPage)old.Parent);
                old.Dispose();
            }
            Documents[key] = document;
            if (document.Parent == null)
            {
                var page = new TabPage(document.DockText);
                document.Dock = DockStyle.Fill;
                page.Controls.Add(document);
                m_tabs.TabPages.Add(page);
            }
            m_tabs.SelectedTab = (TabPage)document.Parent;
            ActiveDocument = document;
        }
    }
}
