using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ZeroItaTV.Tests
{
    public class AvvisiTest : IDisposable
    {
        /// <summary>The names of a channel's programmes in the stand-in's data: keywords that match whatever it has on.</summary>
        static string[] programmi(string chiave)
        {
            return File.ReadAllLines(Path.Combine(Aiuto.radice, "stubs", "dati", "palinsesti.txt"))
                .SkipWhile(r => !r.StartsWith("[" + chiave + "]")).Skip(1).TakeWhile(r => !r.StartsWith("["))
                .Select(r => r.Substring(6)).ToArray();
        }

        static string cartella(string[] avvisi, string[] registrazioni)
        {
            Aiuto.calma();
            // ThreadSimileAltriCanali keeps each channel's page for the rest of the day, and a page
            // fetched before 5:00 is the day before's: the schedules are fetched afresh.
            foreach (string canale in ZeroDesktopTV.ManageCanali.canali)
                File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache) + "\\" + canale.Replace(" ", "_").Replace("'", ""));
            string d = Aiuto.nuovacartella();
            if (avvisi != null) File.WriteAllLines(Path.Combine(d, "extraspecialtv"), avvisi);
            if (registrazioni != null) File.WriteAllLines(Path.Combine(d, "extraspecialtvreg"), registrazioni);
            return d;
        }

        static RICORDA ricorda(string titolo, int secondi)
        {
            RICORDA r = null;
            Aiuto.aspetta(() => (r = Application.OpenForms.OfType<RICORDA>().FirstOrDefault(x => x.Visible && x.Text == titolo)) != null, secondi);
            return r;
        }

        static string[] righe(RICORDA r) => r.listBox1.Items.Cast<object>().Select(o => o.ToString()).ToArray();

        /// <summary>The recording entries that the loop filed for today and tomorrow, by file name.</summary>
        static string[] registrate(string file)
        {
            return new[] { DateTime.Now, DateTime.Now.AddDays(1) }
                .Select(g => Path.Combine(Program.pr, g.Day + "_" + g.Month + "_" + g.Year, file))
                .Where(File.Exists).SelectMany(File.ReadAllLines).ToArray();
        }

        static string oggi(string riga) => DateTime.Now.Day + "//" + DateTime.Now.Month + "//" + DateTime.Now.Year + " " + riga;

        public void Dispose()
        {
            foreach (RICORDA r in Application.OpenForms.OfType<RICORDA>().ToArray())
                if (r.Visible) r.Invoke(new MethodInvoker(r.Close));
        }

        [Fact]
        public void SenzaPercorsoSalvatoVlcSiCercaPoiSiRileggeOSiImpostaAMano()
        {
            string d = Aiuto.nuovacartella();
            Form1 f = Aiuto.avvia(false);
            Assert.True(Aiuto.aspetta(() => File.Exists(Path.Combine(d, "vlc.txt")), 30));
            Assert.EndsWith("/vlc/vlc.exe", f.vlc.Replace('\\', '/'));
            Assert.Equal(Path.GetFullPath(Aiuto.vlc), Path.GetFullPath(f.vlc.Replace('\\', '/').Replace("//", "/")));
            Assert.Equal(f.vlc, File.ReadAllLines(Path.Combine(d, "vlc.txt"))[0]);

            File.WriteAllText(Path.Combine(d, "vlc.txt"), "/opt/vlc/vlc.exe\n");
            Form1 f2 = Aiuto.avvia();
            Assert.Equal("/opt/vlc/vlc.exe", f2.vlc);
            Aiuto.aspetta(() => false, 3);
            Assert.Equal("/opt/vlc/vlc.exe", File.ReadAllLines(Path.Combine(d, "vlc.txt"))[0]);

            f2.button4.PerformClick();
            Opzioni o = Aiuto.finestra<Opzioni>();
            Assert.Equal("/opt/vlc/vlc.exe", o.textBox1.Text);
            o.textBox1.Text = Aiuto.vlc;
            o.button1.PerformClick();
            Assert.Equal(Aiuto.vlc, f2.vlc);
            Assert.Equal(Aiuto.vlc, File.ReadAllLines(Path.Combine(d, "vlc.txt"))[0]);
        }

        [Fact]
        public void IlControlloInSottofondoRegistraEAvvisaDeiProgrammiPreferiti()
        {
            cartella(programmi("raitre"), programmi("raiuno").Concat(programmi("la7")).Concat(programmi("raistoria")).ToArray());
            Aiuto.avvia();
            RICORDA r = ricorda("RICORDA", 60);
            Assert.NotNull(r);
            string[] avvisi = righe(r);
            Assert.StartsWith("Rai 3   PROGRAMMA ATTUALE --> ", avvisi[0]);
            Assert.True(Aiuto.inonda(avvisi[0]), avvisi[0]);
            Assert.All(avvisi.Skip(1), a => Assert.StartsWith("Rai 3   A SEGUIRE --> ", a));

            string[] rai1 = registrate("rai1.txt");
            Assert.NotEmpty(rai1);
            for (int i = 0; i < rai1.Length; i += 2)
            {
                Assert.Matches(new Regex(@"^\d\d:\d\d .+ \(puntata \d+\)    \|\|\|\d\d:\d\d$"), rai1[i]);
                Assert.Equal("REC ", rai1[i + 1]);
            }
            // La 7 is in nuovicanali.txt: its entries carry its line and link. Rai Storia is not, so it has none.
            string[] altri = registrate("canaliagg.txt");
            Assert.NotEmpty(altri);
            Assert.All(altri.Where((riga, i) => i % 2 == 1), a => Assert.Equal("REC |||(La7) La 7!$!mms://live.la7.it/la7", a));
            Assert.DoesNotContain(altri, a => a.Contains("Rai Storia"));

            // "Non ricordare piu' oggi" for the selected line only.
            r.Invoke(new MethodInvoker(() => { r.listBox1.SetSelected(0, true); r.button3.PerformClick(); }));
            Assert.Equal(new[] { oggi(avvisi[0]) }, File.ReadAllLines(Path.Combine(Program.pr, "avvisioggi")));
            Assert.False(r.Visible);
        }

        [Fact]
        public void UnAvvisoNonPiuRicordatoOggiNonTornaEUnaParolaSenzaProgrammiNonAvvisa()
        {
            string d = cartella(programmi("raitre"), null);
            Aiuto.avvia();
            RICORDA r = ricorda("RICORDA", 60);
            string[] avvisi = righe(r);
            r.Invoke(new MethodInvoker(r.button1.PerformClick));
            Assert.Equal(avvisi.Select(oggi), File.ReadAllLines(Path.Combine(d, "avvisioggi")));

            // A new start with the same keywords, and the recording of Rai 1 to tell when its pass is over.
            foreach (bool conavvisioggi in new[] { true, false })
            {
                string d2 = cartella(conavvisioggi ? programmi("raitre") : new[] { "Nessun programma si chiama cosi" }, programmi("raiuno"));
                if (conavvisioggi) File.Copy(Path.Combine(d, "avvisioggi"), Path.Combine(d2, "avvisioggi"));
                Aiuto.avvia();
                Assert.True(Aiuto.aspetta(() => registrate("rai1.txt").Length > 0, 60));
                Assert.Null(ricorda("RICORDA", 5));
            }
        }

        [Fact]
        public void OggiInTvElencaUnaVoltaSolaIProgrammiDelGiornoCheInteressano()
        {
            string d = cartella(null, null);
            Form1 f = Aiuto.avvia();
            // The background pass that Load starts shares the schedules' cache files with this job
            // (the two would read each other's half-written pages) and shows its own alerts for
            // the same keywords: the keywords come once it has passed.
            Aiuto.calma();
            File.WriteAllLines(Path.Combine(d, "extraspecialtv"), new[] { "Film", "dolce vita" });
            f.button4.PerformClick();
            Aiuto.finestra<Opzioni>().button2.PerformClick();
            RICORDA r = ricorda("OGGI IN TV (SOLO QUELLO CHE PREFERISCI)", 60);
            Assert.NotNull(r);
            string[] v = righe(r);
            Assert.Equal(v.Distinct(), v);
            string puntata = " (puntata " + DateTime.Now.AddHours(-5).DayOfYear + ")";
            Assert.Contains("Rai Cinema   21:00 - 00:10 : Film La dolce vita" + puntata, v);
            // The pages are read as UTF-8: accented letters and "+" come through.
            Assert.Contains("Rai Cinema   11:00 - 14:00 : Film La vita è bella" + puntata, v);
            Assert.Contains("Rai 4   21:10 - 00:30 : Film Alien + Aliens" + puntata, v);
            Assert.All(v, a => Assert.Contains("film", a.ToLowerInvariant()));
            Assert.False(r.button1.Visible || r.button3.Visible);
            Assert.True(f.managecan.progressBar3.Maximum == 28 && f.managecan.progressBar3.Value == 28 && !f.managecan.progressBar3.Visible);
            r.Invoke(new MethodInvoker(r.button2.PerformClick));
            Assert.False(r.Visible);
        }
    }
}
