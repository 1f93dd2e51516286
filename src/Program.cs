using System;
using System.Windows.Forms;

namespace ZeroItaTV
{
    static class Program
    {
        /// <summary>
        /// La cartella dei file di dati del programma (nuovicanali.txt, vlc.txt, avvisioggi...).
        /// </summary>
        public static string pr = Application.StartupPath;

        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
