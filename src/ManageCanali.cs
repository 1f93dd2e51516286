/*
 * Window for channel schedules and video search. listBox1 shows the fixed channel names, then
 * extra channels read from nuovicanali.txt, and its index picks the schedule link from indirizzi
 * or linkjustin. Each action first stores its choice in public fields (canaleguardare, urlpal,
 * palinsesto, opzrice, pg, tubnormale) and then starts a new ThreadAltriCanali worker that gets
 * this instance. trovaora uses palinsesto to decide between selecting the current show in listBox2
 * and appending a now-and-next block built from listBox3.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ZeroItaTV;
using ZeroItaTV.Threadx;

namespace ZeroDesktopTV
{
    public partial class ManageCanali : Form
    {
        /// <summary>
        /// I 28 canali di cui si legge il palinsesto, con gli stessi nomi e indirizzi usati da
        /// ThreadAltriCanali.vaiemostraprogrammitv.
        /// </summary>
        public static readonly string[] canali = { "Rai 1", "Rai 2", "Rai 3", "Rete 4", "Canale 5", "Italia 1",
            "Rai Cinema", "Cielo", "Rai 4", "RaiSat Premium", "Rai Sat Extra", "Rai Sat YoYo", "Rai Gulp",
            "Rai Sport", "Euro Sport", "Sport Italia", "Rai Scuola", "Rai Storia", "La 7", "7 Gold", "Deejay TV",
            "Odeon TV", "TV 2000", "Primo Canale", "ReteSole", "Rete Sole Roma", "Rai News 24", "La 5" };
        /// <summary>
        /// Matched to canali by position: listBox1_SelectedIndexChanged reads indirizzi[i] with the
        /// listBox1 index, so both arrays need the same length and order.
        /// </summary>
        public static readonly string[] indirizzi = { "http://www.mymovies.it/tv/raiuno/", "http://www.mymovies.it/tv/raidue/",
            "http://www.mymovies.it/tv/raitre/", "http://www.mymovies.it/tv/rete4/",
            "http://www.mymovies.it/tv/canale5/", "http://www.mymovies.it/tv/italia1/",
            "http://www.mymovies.it/tv/raisatcinema/", "http://www.mymovies.it/tv/cielo/",
            "http://www.mymovies.it/tv/rai4/", "http://www.mymovies.it/tv/raisatpremium/",
            "http://www.mymovies.it/tv/raisatextra/", "http://www.mymovies.it/tv/raisatyoyo/",
            "http://www.mymovies.it/tv/raigulp/", "http://www.mymovies.it/tv/raisport1/",
            "http://www.mymovies.it/tv/eurosport/", "http://www.mymovies.it/tv/sportitalia/",
            "http://www.mymovies.it/tv/raiscuola/", "http://www.mymovies.it/tv/raistoria/",
            "http://www.mymovies.it/tv/la7/", "http://www.mymovies.it/tv/7gold/",
            "http://www.mymovies.it/tv/deejaytv/", "http://www.mymovies.it/tv/odeon/",
            "http://www.mymovies.it/tv/sat2000/", "http://www.mymovies.it/tv/rainews24/",
            "http://www.mymovies.it/tv/rainews24/", "http://www.mymovies.it/tv/rainews24/",
            "http://www.mymovies.it/tv/rainews24/", "http://www.mymovies.it/tv/la5/" };

        public Form1 mio;
        /// <summary>
        /// Display name of the chosen channel; trovaora also puts it at the start of every summary
        /// line.
        /// </summary>
        public string canaleguardare = "";
        public string urlpal = "";
        /// <summary>
        /// True after a channel is picked, false after "In onda ora"; trovaora branches on it.
        /// </summary>
        public bool palinsesto = true;
        public int opzrice = 0;
        /// <summary>
        /// Result page for the search; button4 never lowers it below 1.
        /// </summary>
        public int pg = 1;
        public bool tubnormale = true;
        /// <summary>
        /// One link per extra channel, in the order the names were added to listBox1 after the
        /// fixed ones.
        /// </summary>
        ArrayList linkjustin = new ArrayList();

        public ManageCanali(Form1 m)
        {
            InitializeComponent();
            mio = m;
            listBox1.Items.AddRange(canali);
            // A missing or unreadable file leaves only the fixed channels, and a failure partway
            // keeps the pairs already added.
            try
            {
                // I canali justin.tv di nuovicanali.txt: il nome senza il gruppo tra parentesi.
                StreamReader sr = new StreamReader(Program.pr + "\\nuovicanali.txt");
                string nome, link;
                // The file is read as pairs of lines, name then link; a final name with no link
                // line ends the loop.
                while ((nome = sr.ReadLine()) != null && (link = sr.ReadLine()) != null)
                {
                    if (link.IndexOf("justin.tv") >= 0)
                    {
                        // For "(Gruppo) Nome" IndexOf(")") is 7, and +2 skips the parenthesis and
                        // the space, leaving "Nome".
                        listBox1.Items.Add(nome.Substring(nome.IndexOf(")") + 2));
                        linkjustin.Add("http://" + link.Substring(link.IndexOf("justin.tv")));
                    }
                }
                sr.Close();
            }
            catch
            {
            }
            // Selects the first item, so opzrice is never -1 at the first search.
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Under Mono a control's X window belongs to the thread that creates its handle: the parts
        /// that the workers show later (the results panel, Oggi in TV's progress bar) are created
        /// with the window, on its own thread, so that they still answer when a worker ends.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            creamaniglie(panel1);
            creamaniglie(progressBar3);
            base.OnLoad(e);
        }

        static void creamaniglie(Control c)
        {
            // Reading Handle forces the handle to be created; the recursion reaches children such
            // as pannellotubo inside panel1.
            IntPtr h = c.Handle;
            foreach (Control figlio in c.Controls)
                creamaniglie(figlio);
        }

        /// <summary>
        /// L'indice del programma in onda ora in una lista di voci "inizio - fine : titolo" in
        /// ordine di trasmissione, con la stessa regola di ThreadSimileAltriCanali.trovaora: le ore
        /// sotto le 5 sono dopo la mezzanotte. -1 se un orario non si legge.
        /// </summary>
        public static int indiceora(IList voci)
        {
            try
            {
                int indice = 0;
                DateTime mydate = DateTime.Now;
                foreach (object voce in voci)
                {
                    string testo = voce.ToString();
                    // For "20.30 - 21.00 : Film", IndexOf("-") is 6, so the start is "20.30",
                    // which becomes "20:30": ore 20, minuti 30.
                    string inizio = testo.Substring(0, testo.IndexOf("-") - 1).Replace(".", ":");
                    int ore = int.Parse(inizio.Substring(0, inizio.IndexOf(":")));
                    int minuti = int.Parse(inizio.Substring(inizio.IndexOf(":") + 1));
                    // Entries that have already started are counted, and the walk stops at the
                    // first one that starts later. At 21:10, with entries at 20:30, 21:00 and
                    // 21:45, the count reaches 2 and then stops at 21:45. After 5:00, an entry
                    // before 5 stops the walk; before 5:00, entries at 5 or later are counted as
                    // already started.
                    if (ore < 5 || mydate.Hour >= 5)
                    {
                        if (ore < 5 && mydate.Hour >= 5) break;
                        if (mydate.Hour == ore)
                        {
                            if (mydate.Minute < minuti) break;
                        }
                        else if (mydate.Hour < ore) break;
                    }
                    indice++;
                }
                // Steps back to the last entry that has started, so the example returns 1 (the
                // 21:00 show); an empty list returns 0.
                if (indice > 0) indice--;
                return indice;
            }
            catch
            {
                // Any entry without a readable "hh.mm -" start, such as one with no "-", makes the
                // whole result -1.
                return -1;
            }
        }

        public void trovaora()
        {
            if (palinsesto)
            {
                int indice = indiceora(listBox2.Items);
                // The range check is needed because an empty list yields 0.
                if (indice >= 0 && indice < listBox2.Items.Count) listBox2.SelectedIndex = indice;
                return;
            }
            try
            {
                int indice = indiceora(listBox3.Items);
                if (indice < 0) return;
                // listBox2 is not cleared here, so each call adds its block after the earlier
                // ones; button1_Click clears the list before the worker starts.
                listBox2.Items.Add("*** " + canaleguardare + " ***");
                listBox2.Items.Add(canaleguardare + "   PROGRAMMA ATTUALE --> " + listBox3.Items[indice]);
                // The following shows are added only if they exist, so a current show that is last
                // in the list gets no "A SEGUIRE" line.
                if (indice + 1 < listBox3.Items.Count)
                {
                    listBox2.Items.Add(canaleguardare + "   A SEGUIRE --> " + listBox3.Items[indice + 1]);
                    if (indice + 2 < listBox3.Items.Count)
                        listBox2.Items.Add(canaleguardare + "   A SEGUIRE --> " + listBox3.Items[indice + 2]);
                }
                listBox2.Items.Add("");
            }
            catch
            {
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = listBox1.SelectedIndex;
            // -1 when the selection is cleared; no worker is started then.
            if (i < 0) return;
            canaleguardare = listBox1.Items[i].ToString();
            palinsesto = true;
            listBox2.Items.Clear();
            progressBar2.Maximum = 3;
            progressBar2.Value = 0;
            ThreadAltriCanali t = new ThreadAltriCanali(this);
            ThreadStart metodo = t.vaitutti;
            // Indices after the fixed names belong to the extra channels: with 28 fixed names, i =
            // 29 reads linkjustin[1].
            if (i >= canali.Length)
            {
                urlpal = linkjustin[i - canali.Length].ToString();
                metodo = t.faipartireprogrammazionejustin;
            }
            else
            {
                urlpal = indirizzi[i];
                // These three channels replace the default worker method, but urlpal still comes
                // from indirizzi[i].
                if (canaleguardare == "Primo Canale") metodo = t.vaiprimocanale;
                if (canaleguardare == "ReteSole") metodo = t.vairetesoleumbria;
                if (canaleguardare == "Rete Sole Roma") metodo = t.vairetesoleroma;
            }
            new Thread(metodo).Start();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Switching to false makes trovaora append now-and-next blocks instead of selecting a
            // row.
            palinsesto = false;
            listBox2.Items.Clear();
            progressBar2.Value = 0;
            new Thread(new ThreadAltriCanali(this).vaiemostraprogrammitv).Start();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            opzrice = comboBox1.SelectedIndex;
            pg = 1;
            new Thread(new ThreadAltriCanali(this).preparaschermo).Start();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Read on the UI thread before the worker starts: true when nothing is selected in
            // pannellotubo's list.
            tubnormale = pannellotubo.listBox1.SelectedItems.Count == 0;
            new Thread(new ThreadAltriCanali(this).cercamusica).Start();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (pg > 1)
            {
                pg--;
                new Thread(new ThreadAltriCanali(this).preparaschermo).Start();
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // No upper limit is checked here.
            pg++;
            new Thread(new ThreadAltriCanali(this).preparaschermo).Start();
        }

        private void ManageCanali_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Creata una volta sola da Form1: chiudendola si nasconde.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only a close by the user is turned into a hide; other reasons, such as
                // application shutdown, let the form close.
                e.Cancel = true;
                Hide();
            }
        }
    }
}
