/*
 * Shows a schedule per channel. listBox1 holds ManageCanali.canali plus one extra entry. button1
 * picks a ThreadAltriCanali method from the selected name and runs it on a new thread. vaimymovies
 * falls back to vaituttibk when vaitutti leaves listBox2 empty, and trovaora selects the current
 * entry.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ZeroItaTV;
using ZeroItaTV.Threadx;

namespace ZeroDesktopTV
{
    public partial class RecTv : Form
    {
        /// <summary>
        /// Set by button1, before the thread starts, from ManageCanali.indirizzi at the same index
        /// as the chosen channel.
        /// </summary>
        public string urlpal = "";

        public RecTv()
        {
            InitializeComponent();
            listBox1.Items.AddRange(ManageCanali.canali);
            // This entry sits at index canali.Length, which button1 routes to vaicomingsoon.
            listBox1.Items.Add("Guida TV (ComingSoon)");
            listBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Seleziona in listBox2 il programma in onda ora.
        /// </summary>
        public void trovaora()
        {
            int indice = ManageCanali.indiceora(listBox2.Items);
            // Any index outside listBox2, such as a negative one, leaves the selection unchanged.
            if (indice >= 0 && indice < listBox2.Items.Count) listBox2.SelectedIndex = indice;
        }

        /// <summary>
        /// I canali di mymovies: se la pagina non ha dato voci si legge quella di vecchio formato.
        /// </summary>
        void vaimymovies()
        {
            ThreadAltriCanali t = new ThreadAltriCanali(this);
            t.vaitutti();
            if (listBox2.Items.Count == 0) t.vaituttibk();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int i = listBox1.SelectedIndex;
            if (i < 0) return;
            string canale = listBox1.Items[i].ToString();
            ThreadAltriCanali t = new ThreadAltriCanali(this);
            // This is the default for every channel not named below.
            ThreadStart metodo = vaimymovies;
            if (canale == "Rai 4") metodo = t.vairai4;
            else if (canale == "Sport Italia") metodo = t.vaisport;
            else if (canale == "Primo Canale") metodo = t.vaiprimocanale;
            else if (canale == "ReteSole") metodo = t.vairetesoleumbria;
            else if (canale == "Rete Sole Roma") metodo = t.vairetesoleroma;
            else if (i >= ManageCanali.canali.Length) metodo = t.vaicomingsoon;
            else urlpal = ManageCanali.indirizzi[i];
            // Each click starts another thread.
            new Thread(metodo).Start();
        }
    }
}
