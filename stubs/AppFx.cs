// Stand-in for the maker's application framework and its constants, which no package registry
// serves: only the members that src/Main.cs calls.
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AlnoZa.AppFx
{
    /// <summary>
    /// The base of the maker's dialogs.
    /// </summary>
    public class DvsMain : Form
    {
        protected string LICENSE;
        protected readonly LocalizationManager locMgr;

        public DvsMain()
        {
            locMgr = new LocalizationManager(this);
        }

        /// <summary>
        /// The horizontal DPI of the screen the form is on.
        /// </summary>
        protected float dpiX
        {
            get
            {
                using (Graphics graphics = CreateGraphics())
                    return graphics.DpiX;
            }
        }

        /// <summary>
        /// Gives the form the help page that F1 opens.
        /// </summary>
        protected void SetHelpFile(string helpFile)
        {
            HelpProvider helpProvider = new HelpProvider();
            helpProvider.HelpNamespace = helpFile;
            helpProvider.SetShowHelp(this, true);
        }
    }

    /// <summary>
    /// Re-applies a form's own resources to the form and its controls.
    /// </summary>
    public class LocalizationManager
    {
        private readonly Form mForm;

        public LocalizationManager(Form form)
        {
            mForm = form;
        }

        /// <summary>
        /// Applies the resources for the given culture, or for the current UI culture when none
        /// is given.
        /// </summary>
        public void ApplyCultureForAll(CultureInfo culture = null)
        {
            ComponentResourceManager resources = new ComponentResourceManager(mForm.GetType());
            resources.ApplyResources(mForm, "$this", culture);
            foreach (Control control in mForm.Controls)
                resources.ApplyResources(control, control.Name, culture);
        }
    }
}

namespace AlnoZa.AppFxApi
{
    public static class Const
    {
        public static class Apps
        {
            public static class PrerequisiteCheck
            {
                public const string LICENSE = "PrerequisiteCheck";
            }
        }
    }

    public static class Defs
    {
        /// <summary>
        /// Names of the values that the maker's programs keep in the registry.
        /// </summary>
        public enum PN
        {
            ShowPrerequisiteForm
        }
    }
}
