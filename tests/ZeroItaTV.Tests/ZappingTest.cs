/*
 * Tests the Zapping window opened by Form1's button1, with three extra channels from a prepared
 * nuovicanali list. It checks the Options resize, timed cycling, pause, random order, and Previous
 * and Next. Player launches and running players are counted through Aiuto.avviivlc and
 * Aiuto.vlcattivi. The web channel is seen through Form1.TVweb's visibility and opacity.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Xunit;

namespace ZeroItaTV.Tests
{
    public class ZappingTest
    {
        // Indexes 6, 7 and 8 of the list, after the six main channels.
        static readonly string[] canali = { "(Prova) Uno", "mms://uno.example/a",
            "(Prova) Web", "Web|<-->|http://web.example/b", "(Prova) Due", "mms://due.example/c" };

        static Zapping apri(out Form1 f, string secondi, int canale)
        {
            // Kills any process with "vlc" in its name so that the player counts start from this
            // test alone.
            foreach (Process p in Process.GetProcesses())
                if (p.ProcessName.IndexOf("vlc") >= 0) p.Kill();
            Aiuto.nuovacartella(canali);
            f = Aiuto.avvia();
            f.button1.PerformClick();
            Zapping z = Aiuto.finestra<Zapping>();
            z.comboBox1.SelectedItem = secondi;
            z.listBox1.SelectedIndex = canale;
            return z;
        }

        [Fact]
        public void IlPulsanteOpzioniApreEChiudeLAreaDelleOpzioni()
        {
            Zapping z = apri(out Form1 f, "10", 0);
            // 147 is the collapsed height set in the designer.
            Assert.Equal(147, z.Size.Height);

            z.button6.PerformClick();
            // The resize runs on another thread, so the test waits until the group box is enabled
            // again at the new height.
            Assert.True(Aiuto.aspetta(() => z.groupBox4.Enabled && z.Size.Height >= 437, 20));
            Assert.Equal(457, z.Size.Width);
            // With the options open, the channel list grows from 17 to 69.
            Assert.Equal(69, z.listBox1.Height);

            z.button6.PerformClick();
            Assert.True(Aiuto.aspetta(() => z.groupBox4.Enabled && z.Size.Height == 147, 20));
            Assert.Equal(17, z.listBox1.Height);
            z.Close();
        }

        [Fact]
        public void LoZappingSuonaOgniCanaleNelSuoTempoEFermandoloSiChiudeIlLettore()
        {
            Zapping z = apri(out Form1 f, "2", 6);
            Assert.Equal(new[] { "(Rai) Rai 1", "(Rai) Rai 2", "(Rai) Rai 3", "(Mediaset) Rete 4", "(Mediaset) Canale 5",
                "(Mediaset) Italia 1", "(Prova) Uno", "(Prova) Web", "(Prova) Due" }, z.listBox1.Items.Cast<string>());
            f.checkBox1.Checked = true;
            z.button1.PerformClick();

            Assert.True(Aiuto.aspetta(() => Aiuto.avviivlc().Length == 1, 15));
            // Timed zapping launches the player with "-f" followed by the channel's link.
            Assert.Equal("-f mms://uno.example/a", Aiuto.avviivlc()[0]);
            Assert.Equal(1, Aiuto.vlcattivi());
            Assert.True(Aiuto.aspetta(() => f.TVweb.Visible && f.TVweb.Opacity == 1, 15));
            Assert.Equal(7, z.listBox1.SelectedIndex);
            // On reaching the web channel, at index 7, the previous player has been closed.
            Assert.Equal(0, Aiuto.vlcattivi());
            Assert.True(Aiuto.aspetta(() => Aiuto.avviivlc().Length == 2, 15));
            Assert.Equal("-f mms://due.example/c", Aiuto.avviivlc()[1]);
            // Moving on from the web channel leaves TVweb fully transparent.
            Assert.Equal(0, f.TVweb.Opacity);

            z.button2.PerformClick();
            Assert.True(Aiuto.aspetta(() => Aiuto.vlcattivi() == 0 && !f.TVweb.Visible, 5));
            z.Close();
        }

        [Fact]
        public void LaPausaTieneIlCanaleEFermandoSiNascondeLaFinestraWeb()
        {
            Zapping z = apri(out Form1 f, "2", 6);
            z.button1.PerformClick();
            Assert.True(Aiuto.aspetta(() => Aiuto.avviivlc().Length == 1, 15));
            z.button3.PerformClick();
            Assert.True(z.pausa);

            // This waits well beyond the 2 seconds per channel. A single launch means the pause
            // held the channel.
            Aiuto.aspetta(() => false, 5);
            Assert.Single(Aiuto.avviivlc());
            Assert.Equal(1, Aiuto.vlcattivi());
            // The paused channel is a player channel, so the web window stays hidden.
            Assert.False(f.TVweb.Visible);

            z.button3.PerformClick();
            // Resuming moves on to the web channel at index 7.
            Assert.True(Aiuto.aspetta(() => f.TVweb.Visible, 10));
            Assert.Equal(0, Aiuto.vlcattivi());
            z.button2.PerformClick();
            Assert.True(Aiuto.aspetta(() => !f.TVweb.Visible, 5));
            Assert.Equal(0, f.TVweb.Opacity);
            z.Close();
        }

        [Fact]
        public void CasualeSceglieIlCanaleSuccessivoAlCaso()
        {
            Zapping z = apri(out Form1 f, "2", 0);
            z.radioButton3.Checked = true;
            z.button1.PerformClick();
            List<int> visti = new List<int>();
            Aiuto.aspetta(() =>
            {
                // A new entry is recorded only when the selection changes.
                if (z.listBox1.SelectedIndex != (visti.Count > 0 ? visti[visti.Count - 1] : -1))
                    visti.Add(z.listBox1.SelectedIndex);
                return visti.Count > 6;
            }, 30);
            z.button2.PerformClick();
            Assert.True(visti.Count > 6);
            // In order, each index would be the previous one plus one, wrapping after the 9th
            // channel. At least one step, such as 3 followed by 5, must break that.
            Assert.Contains(Enumerable.Range(1, visti.Count - 1), i => visti[i] != (visti[i - 1] + 1) % 9);
            Assert.True(Aiuto.aspetta(() => Aiuto.vlcattivi() == 0, 5));
            z.Close();
        }

        [Fact]
        public void SuccessivoEPrecedenteRipartonoDalCanaleVicino()
        {
            // 60 seconds per channel keeps the timer from moving during the test, so only the
            // buttons change channel.
            Zapping z = apri(out Form1 f, "60", 6);
            z.button1.PerformClick();
            Assert.True(Aiuto.aspetta(() => Aiuto.avviivlc().Length == 1, 15));

            z.button5.PerformClick();
            // cambia runs on the UI thread, so the index has already moved from 6 to 7.
            Assert.Equal(7, z.listBox1.SelectedIndex);
            Assert.Equal(0, Aiuto.vlcattivi());
            Assert.True(Aiuto.aspetta(() => f.TVweb.Visible && f.TVweb.Opacity == 1, 10));

            z.button4.PerformClick();
            Assert.Equal(6, z.listBox1.SelectedIndex);
            Assert.True(Aiuto.aspetta(() => Aiuto.avviivlc().Length == 2, 10));
            // A restart through Previous is expected to launch the player with the bare link,
            // without "-f".
            Assert.Equal("mms://uno.example/a", Aiuto.avviivlc()[1]);
            Assert.Equal(1, Aiuto.vlcattivi());
            z.button2.PerformClick();
            Assert.True(Aiuto.aspetta(() => Aiuto.vlcattivi() == 0, 5));
            z.Close();
        }
    }
}
