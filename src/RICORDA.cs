/*
 * Shows a list of entries. Both "don't remind" buttons append entries (all of them, or the
 * selected ones) to avvisioggi under Program.pr, each prefixed with today's date, and then close
 * the form. button2 closes without writing anything.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ZeroItaTV
{
    public partial class RICORDA : Form
    {
        public RICORDA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Aggiunge le righe ad avvisioggi come le legge ThreadSimileAltriCanali:
        /// giorno//mese//anno, uno spazio e la riga.
        /// </summary>
        void nonricordare(System.Collections.IList righe)
        {
            DateTime cr = DateTime.Now;
            // Append mode keeps earlier lines, and StreamWriter creates the file if it is missing.
            StreamWriter sw = new StreamWriter(Program.pr + "\\avvisioggi", true);
            // An empty selection writes nothing, but the form still closes.
            foreach (object riga in righe)
                sw.WriteLine(cr.Day.ToString() + "//" + cr.Month.ToString() + "//" + cr.Year.ToString() + " " + riga.ToString());
            sw.Close();
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            nonricordare(listBox1.Items);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            nonricordare(listBox1.SelectedItems);
        }
    }
}
