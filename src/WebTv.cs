using System;
using System.Windows.Forms;

namespace ZeroItaTV
{
    public partial class WebTv : Form
    {
        public WebTv()
        {
            InitializeComponent();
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
