/*
 * Shows a borderless, topmost splash form as a single shared instance, and fades it in and out in
 * steps of 0.05 opacity. ShowSplash fades it in by sleeping on the calling thread and stores the
 * step time in the timer's Interval. FadeOut posts Close to the form. OnClosing then either closes
 * at once, lowers the opacity one step at a time, or blocks the thread while it fades. An Interval
 * of 1 marks "no fade" and closes the form immediately.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace qualelia.Client
{
	sealed class SplashFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// The shared instance. OnClosing clears it once the form really closes, so the next access
        /// through Instance builds a new form.
        /// </summary>
        static SplashFrm frmSplash;
        private System.Windows.Forms.Timer tmrFade;
		#region "Overrides"

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region "Windows Form Designer generated code"
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // SplashFrm
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::qualelia.Client.Properties.Resources.splash;
            this.ClientSize = new System.Drawing.Size(531, 370);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Splash";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.ResumeLayout(false);
        }
		#endregion
		private SplashFrm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			if (components == null) components = new System.ComponentModel.Container();
			this.tmrFade = new System.Windows.Forms.Timer(components);
		}
		/// <summary>
		/// Creates the form on first use, so a call to ShowSplash or FadeOut brings a form into
		/// being if none exists.
		/// </summary>
		private static SplashFrm Instance
		{
			get
			{   
                if (frmSplash == null)
                    frmSplash = new SplashFrm();
                return frmSplash;
			}
		}
        /// <summary>
        /// Unlike Instance, this property throws when no splash exists. DoEvents lets the change in
        /// TopMost take effect at once.
        /// </summary>
        public static bool OnTop
        {
            get
            {
                if (frmSplash == null)
                    throw new Exception("There is no instance of Splash screen to apply to");
                return frmSplash.TopMost;
            }
            set
            {   
                if(frmSplash == null)
                    throw new Exception("There is no instance of Splash screen to apply to");
                frmSplash.TopMost = value;
                Application.DoEvents();
            }
        }
		private void tmrFade_Tick(object sender, System.EventArgs e)
		{
            Close();
		}
		protected override void OnClick(System.EventArgs e)
		{
			Close();
		}
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // An Interval of 1 comes from ShowSplash(0), or from FadeOut with 0 or any time under
            // 30 ms. For example, Round(29/20.0) = 1. In these cases the form closes without
            // fading.
            if (tmrFade.Interval == 1)
            {
                e.Cancel = false;
                frmSplash = null;
                return;
            }
            // When other forms are open, the fade runs through the timer so the UI thread stays
            // free. Each tick calls Close again, which lowers the opacity by one more step, until
            // it reaches 0.
            if (Application.OpenForms.Count > 1)
            {
                if (this.Opacity > 0)
                {
                    e.Cancel = true;
                    Opacity -= 0.05;
                    // Removing the handler before adding it keeps exactly one handler attached,
                    // however many times this branch runs.
                    tmrFade.Tick -= new EventHandler(tmrFade_Tick);
                    tmrFade.Tick += new EventHandler(tmrFade_Tick);
                    tmrFade.Start();
                }
                else
                {
                    e.Cancel = false;
                    this.tmrFade.Stop();
                    frmSplash = null;
                }
            }
            else
            {
                // With only the splash form open, each step sleeps on the UI thread and calls
                // Close again. That re-enters this method until the opacity reaches 0.
                if (this.Opacity > 0)
                {
                    System.Threading.Thread.Sleep(tmrFade.Interval);
                    SplashFrm.Instance.Opacity -= 0.05;
                    this.Close();
                }
                else
                {
                    e.Cancel = false;
                    frmSplash = null;
                }
            }
        }

        public static void ShowSplash()
        {
            ShowSplash(0);
        }
        public static void ShowSplash(int iFadeInTime)
        {
            SplashFrm.Instance.Opacity = 0;
            SplashFrm.Instance.Show();
            Application.DoEvents();
            if (iFadeInTime > 0)
            {
                // Splits the fade into about 20 steps. For example, 500 ms gives a 25 ms sleep,
                // and the loop runs 21 times with iDone at 0, 25 … 500.
                int iSleepTime = Math.Max(1, (int)Math.Round(iFadeInTime / 20.0));
                SplashFrm.Instance.tmrFade.Interval = iSleepTime;
                int iDone = 0;
                while (iDone <= iFadeInTime)
                {
                    System.Threading.Thread.Sleep(iSleepTime);
                    SplashFrm.Instance.Opacity += 0.05;
                    iDone += iSleepTime;
                }
            }
            else
            {
                SplashFrm.Instance.tmrFade.Interval = 1;
            }
            // Makes sure the form ends fully opaque, whatever the step rounding left.
            SplashFrm.Instance.Opacity = 1;
        }
        public static void FadeOut(int iFadeOutTime)
        {
            if(iFadeOutTime == 0)
                SplashFrm.Instance.tmrFade.Interval = 1;
            else
                SplashFrm.Instance.tmrFade.Interval = Math.Max(1, (int)Math.Round(iFadeOutTime / 20.0));
            FadeOut();
        }
        public static void FadeOut()
        {
            // Posts Close through BeginInvoke so it runs on the form's UI thread. Without a window
            // handle, nothing happens.
            if (Instance.IsHandleCreated)
            {
                Instance.BeginInvoke(new MethodInvoker(Instance.Close));
                Application.DoEvents();
            }
        }
	}
}
