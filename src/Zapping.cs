/*
 * Shows a channel list and cycles through it on a background thread. The list holds six fixed
 * channels plus names read from nuovicanali.txt. Start runs ThreadZapping.vai over this form, and
 * Stop aborts that thread and waits for it to end. Previous and Next stop the thread, move the
 * selection and start it again. The public fields pausa and avantiindi are set here on the UI
 * thread and are visible to the ThreadZapping instance, which receives this form. The Options
 * button resizes the window on its own thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ZeroItaTV.Threadx;

namespace ZeroItaTV
{
    public partial class Zapping : Form
    {
        public Form1 mio;
        public bool pausa = false;
        public bool avantiindi = false;
        Thread zapping;

        public Zapping(Form1 m)
        {
            InitializeComponent();
            mio = m;
            listBox1.Items.Add("(Rai) Rai 1");
            listBox1.Items.Add("(Rai) Rai 2");
            listBox1.Items.Add("(Rai) Rai 3");
            listBox1.Items.Add("(Mediaset) Rete 4");
            listBox1.Items.Add("(Mediaset) Canale 5");
            listBox1.Items.Add("(Mediaset) Italia 1");
            try
            {
                // nuovicanali.txt: una riga col nome del canale, la successiva col suo link.
                StreamReader sr = new StreamReader(Program.pr + "\\nuovicanali.txt");
                string nome;
                // Each loop reads a name, and the second ReadLine skips its link. A file with an
                // odd number of lines just ends on a null. A missing file is caught below, leaving
                // the six fixed channels.
                while ((nome = sr.ReadLine()) != null)
                {
                    listBox1.Items.Add(nome);
                    sr.ReadLine();
                }
                sr.Close();
            }
            catch
            {
            }
            // Index 2 is "10", so each channel gets ten seconds by default.
            comboBox1.SelectedIndex = 2;
        }

        void avvia()
        {
            // A new ThreadZapping is built on every start. As a background thread it does not keep
            // the process alive after the forms close.
            zapping = new Thread(new ThreadZapping(this).vai);
            zapping.IsBackground = true;
            zapping.Start();
        }

        void ferma()
        {
            if (zapping != null && zapping.IsAlive)
            {
                zapping.Abort();
                // Join waits until the aborted thread has actually ended, so a following avvia
                // never runs two zapping threads at once.
                zapping.Join();
            }
        }

        // Precedente e successivo: il thread si ferma lasciando aperta la finestra web e riparte
        // dal canale vicino.
        void cambia(int passo)
        {
            // This is true only while the old thread is being stopped, and it is reset before the
            // new one starts.
            avantiindi = true;
            ferma();
            int n = listBox1.Items.Count;
            // The list always holds at least the six fixed channels, so n is never zero. No
            // selection counts as index 0, and adding n keeps the result non-negative. With 9
            // channels, index 0 and passo -1 give (0 - 1 + 9) % 9 = 8, the last channel.
            listBox1.SelectedIndex = ((listBox1.SelectedIndex < 0 ? 0 : listBox1.SelectedIndex) + passo + n) % n;
            avantiindi = false;
            avvia();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Starts only when no zapping thread is alive, so repeated clicks never create a
            // second one.
            if (zapping == null || !zapping.IsAlive) avvia();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ferma();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            pausa = !pausa;
            // The label shows what the next click will do.
            button3.Text = pausa ? "Riprendi" : "Pausa";
        }

        private void button4_Click(object sender, EventArgs e)
        {
            cambia(-1);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            cambia(1);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // The collapsed window is 147 high and the opened one at least 437, so 300 tells the
            // two states apart.
            if (Size.Height < 300)
                new Thread(new ThreadZapping(this).apriopz).Start();
            else
                new Thread(new ThreadZapping(this).chiudiopz).Start();
        }

        private void Zapping_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the zapping thread before the window goes away.
            ferma();
        }
    }
}
