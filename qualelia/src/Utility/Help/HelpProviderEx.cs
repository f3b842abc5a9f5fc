/*
 * Extends the WinForms HelpProvider so help shows only when the HelpNamespace file exists,
 * although design mode skips that check.
 */
using System.Windows.Forms;
using Design = System.ComponentModel.Design;
using System.IO;

namespace qualelia.Utility.Help
{
    public class HelpProviderEx : System.Windows.Forms.HelpProvider
    {
        protected bool bEnabled;
        public HelpProviderEx()
        {
            bEnabled = true;
        }
        public bool Enabled
        {
            get
            {
                return bEnabled;
            }
        }
        public override string HelpNamespace
        {
            get
            {
                return base.HelpNamespace;
            }
            set
            {
                base.HelpNamespace = value;
                // Checked once per set, so a file created or deleted later goes unnoticed until
                // HelpNamespace is set again.
                bEnabled = File.Exists(value);
            }
        }

        public override bool GetShowHelp(Control ctl)
        {
            return (bEnabled || DesignMode) && base.GetShowHelp(ctl);
        }
    }
}
