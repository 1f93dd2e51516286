/*
 * Main window that holds state shared with the other windows: the player path kept in vlc.txt
 * under Program.pr, two WebTv windows made invisible, and one ManageCanali instance. On load it
 * reads the stored path, or starts ThreadVLC with this form when the file is absent, and always
 * starts a background ThreadSimileAltriCanali worker. Each button click opens a new Zapping, RecTv
 * or Opzioni window, except the channels button, which shows the same ManageCanali again.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ZeroDesktopTV;
using ZeroItaTV.Threadx;

namespace ZeroItaTV
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set only from the first line of vlc.txt in Form1_Load; an empty file makes ReadLine
        /// return null, so the field can be null.
        /// </summary>
        public string vlc = "";
        public WebTv TVweb, TVwebprov;
        public bool multipliwebtv = false;
        public bool aspettasionoperpartirefilm = false;
        public bool usatomultipli = false;
        public ManageCanali managecan;

        public Form1()
        {
            InitializeComponent();
            TVweb = new WebTv();
            // Both windows are built once with zero opacity, so they stay invisible even when
            // shown until other code raises it.
            TVweb.Opacity = 0;
            TVwebprov = new WebTv();
            TVwebprov.Opacity = 0;
            managecan = new ManageCanali(this);
        }

        public void scrivivlc(string percorso)
        {
            // This StreamWriter constructor overwrites the file, and a single line is written
            // because Form1_Load reads back only one.
            StreamWriter sw = new StreamWriter(Program.pr + "\\vlc.txt");
            sw.WriteLine(percorso);
            sw.Close();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            if (File.Exists(Program.pr + "\\vlc.txt"))
            {
                StreamReader sr = new StreamReader(Program.pr + "\\vlc.txt");
                vlc = sr.ReadLine();
                sr.Close();
            }
            else
            {
                // IsBackground is left false, so this thread keeps the process alive until it
                // ends.
                new Thread(new ThreadVLC(this).vai).Start();
            }
            Thread avvisi = new Thread(new ThreadSimileAltriCanali(this).vaiemostraprogrammitv);
            // Background, so this worker does not keep the process running after the main window
            // closes.
            avvisi.IsBackground = true;
            avvisi.Start();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Zapping z = new Zapping(this);
            z.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            managecan.Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            RecTv r = new RecTv();
            r.Show();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Opzioni o = new Opzioni(this);
            o.Show();
        }
    }
}
