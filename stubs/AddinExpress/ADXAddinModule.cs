// Stand-in for Add-in Express (AddinExpress.MSO), which can't be had here: the add-in module and
// its registration with Word. It offers only what WordSmart calls.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);

    [Flags]
    public enum ADXOfficeHostApp
    {
        ohaNone = 0,
        ohaExcel = 1,
        ohaWord = 2,
        ohaOutlook = 4,
        ohaPowerPoint = 8
    }

    public class ADXAddinModule : Component
    {
        // Where Word looks for its add-ins: one key per ProgId under HKEY_CURRENT_USER.
        private const string WordAddinsKey = @"Software\Microsoft\Office\Word\Addins";

        private object hostApplication;
        private string addinName;
        private bool displayAlerts;
        private string shimProgID;
        private ADXOfficeHostApp supportedApps;

        public object HostApplication { get { return hostApplication; } }
        public string AddinName { get { return addinName; } set { addinName = value; } }
        public bool DisplayAlerts { get { return displayAlerts; } set { displayAlerts = value; } }
        public string ShimProgID { get { return shimProgID; } set { shimProgID = value; } }
        public ADXOfficeHostApp SupportedApps { get { return supportedApps; } set { supportedApps = value; } }

        public event ADXEvents_EventHandler AddinBeginShutdown;

        // The container holding the module's command bars and controls; the designer's module
        // overrides it.
        public virtual IContainer GetContainer()
        {
            return null;
        }

        // Word keeps no command bars between sessions here (the host builds its menus from the
        // container each time it loads the add-in), so there is nothing to remove.
        public virtual void UninstallControls()
        {
        }

        // Records the add-in where Word looks for add-ins: its ProgId as the key, loaded at startup
        // (LoadBehavior 3), and the path of its assembly (what COM registration gives Office).
        public static void ADXRegister(Type t)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(WordAddinsKey + "\\" + Marshal.GenerateProgIdForType(t)))
            {
                key.SetValue("LoadBehavior", 3);
                key.SetValue("Assembly", t.Assembly.Location);
            }
        }

        public static void ADXUnregister(Type t)
        {
            Registry.CurrentUser.DeleteSubKeyTree(WordAddinsKey + "\\" + Marshal.GenerateProgIdForType(t), false);
        }

        // Called by the host when it loads the add-in (IDTExtensibility2.OnConnection).
        public void OnConnection(object Application)
        {
            hostApplication = Application;
        }

        // Called by the host when it is closing (IDTExtensibility2.OnBeginShutdown).
        public void OnBeginShutdown()
        {
            if (AddinBeginShutdown != null) AddinBeginShutdown(this, EventArgs.Empty);
        }
    }
}
