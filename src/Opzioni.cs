/*
 * Edits settings held on the Form1 passed in. The constructor copies vlc and two flags into the
 * controls, and each checkbox writes its flag back as soon as it changes. button1 stores the text
 * and passes it to scrivivlc, and button2 starts ThreadSimileAltriCanali on a new thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ZeroItaTV.Threadx;

namespace ZeroItaTV
{
    public partial class Opzioni : Form
    {
        Form1 mio;

        public Opzioni(Form1 m)
        {
            InitializeComponent();
            mio = m;
            textBox1.Text = mio.vlc;
            checkBox1.Checked = mio.multipliwebtv;
            checkBox2.Checked = mio.aspettasionoperpartirefilm;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            mio.vlc = textBox1.Text;
            // Unlike the checkboxes, which only set Form1's fields, the text is also handed to
            // scrivivlc.
            mio.scrivivlc(textBox1.Text);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            mio.multipliwebtv = checkBox1.Checked;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            mio.aspettasionoperpartirefilm = checkBox2.Checked;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The worker gets both the main form and this dialog, and it runs off the UI thread.
            new Thread(new ThreadSimileAltriCanali(mio, this).vaiemostraprogrammitv2).Start();
        }
    }
}
