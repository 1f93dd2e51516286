using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZeroItaTV.Tests
{
    /// <summary>
    /// What the tests share: a fresh data folder for Program.pr, the checkout's stubs, and a wait
    /// that lets the windows process their events while a worker runs.
    /// </summary>
    static class Aiuto
    {
        public static readonly string radice = trovaradice();

        static string trovaradice()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "stubs")))
                d = Path.GetDirectoryName(d);
            return d;
        }

        public static string vlc => Path.Combine(radice, "stubs", "vlc", "vlc.exe");

        /// <summary>A new Program.pr holding the shipped nuovicanali.txt (or the given lines).</summary>
        public static string nuovacartella(params string[] nuovicanali)
        {
            string d = Path.Combine(Path.GetTempPath(), "zeroitatv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            if (nuovicanali.Length > 0)
                File.WriteAllLines(Path.Combine(d, "nuovicanali.txt"), nuovicanali);
            else
                File.Copy(Path.Combine(radice, "src", "nuovicanali.txt"), Path.Combine(d, "nuovicanali.txt"));
            Program.pr = d;
            return d;
        }

        /// <summary>The main window as the program starts it, with the VLC stand-in saved as the player.</summary>
        public static Form1 avvia()
        {
            File.WriteAllText(Path.Combine(Program.pr, "vlc.txt"), vlc + "\n");
            Form1 f = new Form1();
            f.Show();
            return f;
        }

        public static bool aspetta(Func<bool> fatto, int secondi)
        {
            DateTime fine = DateTime.Now.AddSeconds(secondi);
            while (DateTime.Now < fine)
            {
                Application.DoEvents();
                if (fatto()) return true;
                Thread.Sleep(100);
            }
            return fatto();
        }
    }
}
