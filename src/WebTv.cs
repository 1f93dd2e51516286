using System;
using System.Windows.Forms;

namespace ZeroItaTV
{
    public partial class WebTv : Form
    {
        public WebTv()
        {
            InitializeComponent();
            CreateHandle();
        }

        /// <summary>
        /// The workers show and hide this window from their own threads. Under Mono a window
        /// shown or hidden by a thread that does not own it waits for that thread forever (and the
        /// owner may be a worker that has ended): the window belongs to the thread that creates it
        /// and the change is handed to that thread.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(delegate { base.SetVisibleCore(value); }));
            else
                base.SetVisibleCore(value);
        }

        public void guarda(string link)
        {
            webBrowser1.Navigate(link);
        }

        public void mostra()
        {
            Show();
            Opacity = 1;
        }

        private void WebTv_FormClosing(object sender, FormClosingEventArgs e)
        {
            // La finestra non viene distrutta: si nasconde per essere usata di nuovo.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Opacity = 0;
                webBrowser1.Navigate("");
                Hide();
            }
        }
    }
}
