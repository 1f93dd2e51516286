using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZeroDesktopTV;
using Xunit;

namespace ZeroItaTV.Tests
{
    public class VideoTest : IDisposable
    {
        static string flusso(string id, string itag) => "http://lscache" + (itag == "34" ? 2 : 3)
            + ".stub.local/videoplayback?id=" + id + "&itag=" + itag;

        static ManageCanali canali(out Form1 f)
        {
            Aiuto.nuovacartella();
            f = Aiuto.avvia();
            f.button2.PerformClick();
            return f.managecan;
        }

        static string[] titoli(ManageCanali m) => m.pannellotubo.listBox1.Items.Cast<object>().Select(o => o.ToString()).ToArray();

        static void cerca(ManageCanali m, string parole, int tema)
        {
            m.textBox4.Text = parole;
            m.comboBox1.SelectedIndex = tema;
            m.button2.PerformClick();
        }

        static void guarda(ManageCanali m, int volte)
        {
            m.button3.PerformClick();
            Assert.True(Aiuto.aspetta(() => Aiuto.avviivlc().Length == volte, 15));
        }

        /// <summary>The CPU time that the test process spends in the next three seconds.</summary>
        static TimeSpan lavoro()
        {
            TimeSpan prima = Process.GetCurrentProcess().TotalProcessorTime;
            Thread.Sleep(3000);
            return Process.GetCurrentProcess().TotalProcessorTime - prima;
        }

        public void Dispose()
        {
            // cercamusica starts the player and leaves it running, as VLC would be.
            foreach (Process p in Process.GetProcesses())
                if (p.ProcessName.IndexOf("vlc") >= 0) p.Kill();
        }

        [Fact]
        public void LaRicercaElencaIVideoConQueiTitoliEScaricaLeAnteprime()
        {
            ManageCanali m = canali(out Form1 f);
            cerca(m, "karaoke", 0);
            Assert.True(Aiuto.aspetta(() => titoli(m).Length > 0, 15));
            Assert.Equal(new[] { "Canzone del mare karaoke  (3:50)" }, titoli(m));
            Assert.Contains("?!? http://i.ytimg.com/vi/cmKaraoke01/default.png ||| www.youtube.com/watch?v=cmKaraoke01 (3:50)", m.pannellotubo.textBox1.Text);
            Assert.True(m.panel1.Visible && m.panel1.Width >= m.Width);
            // The results belong to the window's thread, not to the worker that showed them.
            Assert.False(m.pannellotubo.listBox1.InvokeRequired);
            Assert.True(Aiuto.aspetta(() => File.Exists(Path.Combine(Program.pr, "Prev", "tmp0.png")), 10));

            // With the network down (a proxy that drops every connection) the page is tried a few
            // times, then given up.
            Aiuto.calma();
            TcpListener giu = new TcpListener(IPAddress.Loopback, 0);
            giu.Start();
            int tentativi = 0;
            new Thread(() => { try { while (true) { giu.AcceptTcpClient().Close(); Interlocked.Increment(ref tentativi); } } catch (SocketException) { } }) { IsBackground = true }.Start();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            try
            {
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)giu.LocalEndpoint).Port);
                cerca(m, "karaoke", 0);
                Assert.True(Aiuto.aspetta(() => tentativi > 0 && titoli(m).Length == 0, 15));
                Aiuto.aspetta(() => false, 3);
                int dopo = tentativi;
                Aiuto.aspetta(() => false, 2);
                Assert.InRange(tentativi, 1, 3);
                Assert.Equal(dopo, tentativi);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                giu.Stop();
            }
        }

        [Fact]
        public void UnTemaSiSfogliaAPagine()
        {
            ManageCanali m = canali(out Form1 f);
            string[] prima = { "I gol della domenica  (1:20)", "Gol in rovesciata  (2:05)", "Sorpasso all'ultima curva  (5:00)",
                "Il punto piu lungo del tennis  (3:10)", "Discesa libera perfetta  (2:40)" };
            cerca(m, "", 2);
            Assert.True(Aiuto.aspetta(() => titoli(m).SequenceEqual(prima), 15));
            m.button5.PerformClick();
            Assert.True(Aiuto.aspetta(() => titoli(m).SequenceEqual(new[] { "Canestro da meta campo  (1:55)", "Arrivo in volata al Giro  (4:30)" }), 15));
            Assert.Equal(2, m.pg);
            m.button4.PerformClick();
            Assert.True(Aiuto.aspetta(() => titoli(m).SequenceEqual(prima), 15));
        }

        [Fact]
        public void UnaRigaSceltaVaAVlcNelleDueQualitaOAllaFinestraWeb()
        {
            ManageCanali m = canali(out Form1 f);
            cerca(m, "canzone mare", 0);
            Assert.True(Aiuto.aspetta(() => titoli(m).Length == 3, 15));
            m.pannellotubo.listBox1.SetSelected(2, true);

            guarda(m, 1);
            Assert.Equal(flusso("cmKaraoke01", "34"), Aiuto.avviivlc()[0]);
            m.radioButton3.Checked = true;
            guarda(m, 2);
            Assert.Equal(flusso("cmKaraoke01", "35"), Aiuto.avviivlc()[1]);

            m.radioButton1.Checked = true;
            m.button3.PerformClick();
            Assert.True(Aiuto.aspetta(() => f.TVweb.Visible && f.TVweb.Opacity == 1, 15));
            Assert.False(f.TVwebprov.Visible);

            // With both options of Opzioni on, a video goes to the second web window.
            f.multipliwebtv = f.aspettasionoperpartirefilm = true;
            m.button3.PerformClick();
            Assert.True(Aiuto.aspetta(() => f.TVwebprov.Visible && f.usatomultipli, 15));
            Assert.Equal(2, Aiuto.avviivlc().Length);
        }

        [Fact]
        public void SenzaRigheSceltePartonoLeParoleScritteSaltandoDalVivoEGliEsclusi()
        {
            ManageCanali m = canali(out Form1 f);
            // The first title with these words is a live recording: the next one plays.
            m.textBox4.Text = "canzone mare";
            guarda(m, 1);
            Assert.Equal(flusso("cmOrigin001", "34"), Aiuto.avviivlc()[0]);

            // The first video has no run time yet, so the older reader takes over, which passes
            // over the links listed in escludi.txt.
            m.textBox4.Text = "tramonto lago";
            guarda(m, 2);
            Assert.Equal(flusso("tsLago00001", "34"), Aiuto.avviivlc()[1]);
            File.WriteAllText(Path.Combine(Program.pr, "escludi.txt"), "Tramonto sul lago|||http://www.youtube.com/watch?v=tsLago00001\n");
            guarda(m, 3);
            Assert.Equal(flusso("tsLago00002", "34"), Aiuto.avviivlc()[2]);

            // When every result is live, through either reader (the first "verona" video has no
            // run time yet), nothing plays and the worker ends instead of going back and forth.
            Aiuto.calma();
            foreach (string parole in new[] { "verona brano", "verona" })
            {
                m.textBox4.Text = parole;
                m.button3.PerformClick();
                Aiuto.aspetta(() => false, 5);
                Assert.True(lavoro() < TimeSpan.FromSeconds(1.5), parole);
                Assert.Equal(3, Aiuto.avviivlc().Length);
            }
        }
    }
}
