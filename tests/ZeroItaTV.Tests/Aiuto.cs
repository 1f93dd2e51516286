using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZeroItaTV.Tests
{
    /// <summary>
    /// What the tests share: a fresh data folder for Program.pr, the checkout's stand-ins, and a
    /// wait that lets the windows process their events while a worker runs.
    /// </summary>
    static class Aiuto
    {
        public static readonly string radice = trovaradice();
        static DateTime ultimoavvio = DateTime.MinValue;

        static string trovaradice()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "stubs")))
                d = Path.GetDirectoryName(d);
            return d;
        }

        public static string vlc => Path.Combine(radice, "stubs", "vlc", "vlc.exe");

        /// <summary>A new Program.pr holding the shipped nuovicanali.txt, or the given lines.</summary>
        public static string nuovacartella(params string[] nuovicanali)
        {
            string d = Path.Combine(Path.GetTempPath(), "zeroitatv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            if (nuovicanali.Length > 0)
                File.WriteAllLines(Path.Combine(d, "nuovicanali.txt"), nuovicanali);
            else
                File.Copy(Path.Combine(radice, "src", "nuovicanali.txt"), Path.Combine(d, "nuovicanali.txt"));
            Program.pr = d;
            Environment.SetEnvironmentVariable("VLCLOG", Path.Combine(d, "vlc.log"));
            return d;
        }

        /// <summary>What the VLC stand-in was started with, a line a start.</summary>
        public static string[] avviivlc()
        {
            string f = Environment.GetEnvironmentVariable("VLCLOG");
            return File.Exists(f) ? File.ReadAllLines(f) : new string[0];
        }

        public static int vlcattivi()
        {
            return Process.GetProcesses().Count(p => p.ProcessName.IndexOf("vlc") >= 0);
        }

        /// <summary>The main window as the program starts it, with the VLC stand-in saved as the player.</summary>
        public static Form1 avvia(bool salvavlc = true)
        {
            if (salvavlc && !File.Exists(Path.Combine(Program.pr, "vlc.txt")))
                File.WriteAllText(Path.Combine(Program.pr, "vlc.txt"), vlc + "\n");
            Form1 f = new Form1();
            f.Show();
            ultimoavvio = DateTime.Now;
            return f;
        }

        /// <summary>
        /// Every shown main window starts the background alerts, which read Program.pr 5.5 s
        /// later: a test that writes keywords first lets the earlier windows' first pass end.
        /// </summary>
        public static void calma()
        {
            TimeSpan resto = ultimoavvio.AddSeconds(15) - DateTime.Now;
            if (resto > TimeSpan.Zero) Thread.Sleep(resto);
        }

        public static bool aspetta(Func<bool> fatto, int secondi)
        {
            DateTime fine = DateTime.Now.AddSeconds(secondi);
            while (DateTime.Now < fine)
            {
                Application.DoEvents();
                try
                {
                    if (fatto()) return true;
                }
                catch (InvalidOperationException)
                {
                    // A worker changed the list while it was being read.
                }
                Thread.Sleep(100);
            }
            return fatto();
        }

        static int minuti(string ora)
        {
            string[] p = ora.Trim().Replace(".", ":").Split(':');
            int h = int.Parse(p[0]);
            return (h < 5 ? h + 24 : h) * 60 + int.Parse(p[1]);
        }

        /// <summary>
        /// Whether an entry "start - end : title" of a day that runs from 06:00 to 06:00 is on air
        /// now. Between 5:00 and 6:00 the program takes the day's first entry.
        /// </summary>
        public static bool inonda(string voce)
        {
            if (voce.IndexOf("-->") >= 0) voce = voce.Substring(voce.IndexOf("-->") + 3);
            string inizio = voce.Substring(0, voce.IndexOf(" - "));
            string fine = voce.Substring(voce.IndexOf(" - ") + 3);
            fine = fine.Substring(0, fine.IndexOf(" : "));
            DateTime n = DateTime.Now;
            if (n.Hour == 5) return minuti(inizio) == 360;
            int adesso = (n.Hour < 5 ? n.Hour + 24 : n.Hour) * 60 + n.Minute;
            int a = minuti(inizio), b = minuti(fine);
            if (b <= a) b += 1440;
            return a <= adesso && adesso < b;
        }

        public static T finestra<T>() where T : Form
        {
            T f = null;
            aspetta(() => (f = Application.OpenForms.OfType<T>().LastOrDefault()) != null, 30);
            return f;
        }
    }
}
