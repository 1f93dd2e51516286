/*
 * Drives the TV guide (RecTv, opened by Form1's button3) and the ManageCanali form (opened by
 * button2) through the Aiuto helpers. The tests check the rows they list: "start - end : title
 * (puntata N)", where N is the day of the year. They cover date choice, pages that fail, the older
 * layout, the "on now" summary and finding the current row by hour.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZeroDesktopTV;
using Xunit;

namespace ZeroItaTV.Tests
{
    public class PalinsestiTest
    {
        /// <summary>
        /// Copies the items as strings so that Assert.Equal and Contains compare them by value.
        /// </summary>
        static string[] voci(ListBox l) => l.Items.Cast<object>().Select(o => o.ToString()).ToArray();

        static RecTv guida(out Form1 f)
        {
            Aiuto.nuovacartella();
            f = Aiuto.avvia();
            f.button3.PerformClick();
            return Aiuto.finestra<RecTv>();
        }

        static void mostra(RecTv r, string canale, DateTime giorno)
        {
            // The channel name must match a list item exactly for the selection to change.
            r.listBox1.SelectedItem = canale;
            r.dateTimePicker1.Value = giorno;
            r.button1.PerformClick();
        }

        [Fact]
        public void LaGuidaPerDataMostraLaGiornataDelCanaleEIlProgrammaInOnda()
        {
            RecTv r = guida(out Form1 f);
            mostra(r, "Rai 1", DateTime.Now);
            // The page loads asynchronously, so the test waits, with a limit of 15, until a row is
            // selected.
            Assert.True(Aiuto.aspetta(() => r.listBox2.SelectedIndex >= 0, 15));
            // The day's listing runs from 06.00 to 06.00 the next morning, so the first row opens
            // at 06.00 and the last one closes at 06.00.
            Assert.Equal("06.00 - 09.30 : Uno Mattina (puntata " + DateTime.Now.DayOfYear + ")", voci(r.listBox2)[0]);
            Assert.Equal("01.10 - 06.00 : Sottovoce (puntata " + DateTime.Now.DayOfYear + ")", voci(r.listBox2).Last());
            Assert.True(Aiuto.inonda(r.listBox2.SelectedItem.ToString()));

            // A page that cannot be read (the site has no Rai Scuola) leaves the list as it was.
            string[] prima = voci(r.listBox2);
            mostra(r, "Rai Scuola", DateTime.Now);
            // The condition is never true, so this just waits the full 3 to let the failed load
            // finish before comparing.
            Aiuto.aspetta(() => false, 3);
            Assert.Equal(prima, voci(r.listBox2));

            // A channel whose page has only the older layout is read by vaituttibk.
            mostra(r, "7 Gold", DateTime.Now);
            // This channel's rows use colons in the times ("06:00") where the others use dots.
            Assert.True(Aiuto.aspetta(() => voci(r.listBox2).Length > 0 && voci(r.listBox2)[0].Contains("Sette Gold"), 15));
            Assert.Equal("06:00 - 10:00 : Buongiorno Sette Gold (puntata " + DateTime.Now.DayOfYear + ")", voci(r.listBox2)[0]);
        }

        [Fact]
        public void UnaDataFuturaChiedeDomaniEUnaPassataIeri()
        {
            RecTv r = guida(out Form1 f);
            DateTime oggi = DateTime.Now;
            // This is the first day of the current month. Its next month gives a later date
            // outside this month, and the day before gives an earlier date in the previous month.
            DateTime primo = new DateTime(oggi.Year, oggi.Month, 1);
            // Any later date, in this month or the next, gets the page of tomorrow; an earlier one, yesterday's.
            foreach (DateTime[] caso in new[] { new[] { oggi.AddDays(1), oggi.AddDays(1) }, new[] { oggi.AddDays(-1), oggi.AddDays(-1) },
                new[] { primo.AddMonths(1), oggi.AddDays(1) }, new[] { primo.AddDays(-1), oggi.AddDays(-1) } })
            {
                // caso[0] is the date chosen and caso[1] is the day whose page is expected. For
                // example, the 1st of next month expects tomorrow's day of year in the suffix.
                mostra(r, "La 7", caso[0]);
                string atteso = "06.00 - 09.45 : Omnibus (puntata " + caso[1].DayOfYear + ")";
                // On failure, the message shows the date tried and the first row actually seen.
                Assert.True(Aiuto.aspetta(() => voci(r.listBox2).FirstOrDefault() == atteso, 15), caso[0] + ": " + voci(r.listBox2).FirstOrDefault());
            }
        }

        [Fact]
        public void RetesolePrimocanaleRai4ESportitaliaDannoLaLoroGiornata()
        {
            RecTv r = guida(out Form1 f);
            // Each pair is a channel and its expected first row without the " (puntata N)" suffix,
            // which is added below.
            string[][] casi = {
                new[] { "Rete Sole Roma", "06:00 - 09:00 : Buongiorno Roma" },
                new[] { "ReteSole", "06:00 - 09:00 : Buongiorno Umbria" },
                new[] { "Primo Canale", "06:00 - 09:00 : Primo Tg" },
                new[] { "Sport Italia", "06:00 - 08:00 : Sportitalia News" },
                new[] { "Guida TV (ComingSoon)", "06:00 - 13:30 : Rai 1 Uno Mattina" },
                new[] { "Rai 4", "06:00 - 08:00 : Anime del mattino" } };
            foreach (string[] c in casi)
            {
                mostra(r, c[0], DateTime.Now);
                Assert.True(Aiuto.aspetta(() => voci(r.listBox2).FirstOrDefault() == c[1] + " (puntata " + DateTime.Now.DayOfYear + ")", 15), c[0]);
            }
            // Rai 4's page lists its programmes in pairs of rows: each of them is read.
            Assert.Equal(8, voci(r.listBox2).Length);
            Assert.Contains("08:00 - 10:00 : Stargate (puntata " + DateTime.Now.DayOfYear + ")", voci(r.listBox2));
            Assert.Contains("21:10 - 00:30 : Film Alien + Aliens (puntata " + DateTime.Now.DayOfYear + ")", voci(r.listBox2));
        }

        static ManageCanali canali(out Form1 f)
        {
            Aiuto.nuovacartella();
            f = Aiuto.avvia();
            f.button2.PerformClick();
            return f.managecan;
        }

        [Fact]
        public void ScegliendoUnCanaleSiVedeLaSuaGiornataOLaDescrizioneJustin()
        {
            ManageCanali m = canali(out Form1 f);
            // Before 05:00 the broadcast day is still the previous one. At 02:00 on day 100,
            // AddHours(-5) gives day 99.
            int broadcast = DateTime.Now.AddHours(-5).DayOfYear;
            m.listBox1.SelectedItem = "La 7";
            // The progress bar reaching its maximum marks the end of loading.
            Assert.True(Aiuto.aspetta(() => m.listBox2.SelectedIndex >= 0 && m.progressBar2.Value == m.progressBar2.Maximum, 15));
            Assert.Equal("06.00 - 09.45 : Omnibus (puntata " + broadcast + ")", voci(m.listBox2)[0]);
            Assert.True(Aiuto.inonda(m.listBox2.SelectedItem.ToString()));

            // This channel has no schedule. It lists a header, a description, tags, a source line
            // and a blank row.
            m.listBox1.SelectedItem = "Italia Live";
            Assert.True(Aiuto.aspetta(() => voci(m.listBox2).Length == 5, 15));
            Assert.Equal(new[] { "*** Italia Live ***", "Musica e notizie italiane tutto il giorno", "musica, notizie, italia",
                "Italia Live su Justin", "" }, voci(m.listBox2));
            Assert.Equal(m.progressBar2.Maximum, m.progressBar2.Value);
        }

        [Fact]
        public void InOndaOraElencaPerOgniCanaleCosaCeOraECosaSegue()
        {
            ManageCanali m = canali(out Form1 f);
            m.button1.PerformClick();
            // Every channel's page is loaded in turn, so the limit is 60. The test waits for this
            // channel's header to appear.
            Assert.True(Aiuto.aspetta(() => voci(m.listBox2).Contains("*** Italia Live ***"), 60));
            string[] v = voci(m.listBox2);
            foreach (string c in new[] { "Rai 1", "La 7", "Primo Canale", "ReteSole", "Rete Sole Roma", "La 5" })
            {
                // Each channel's block is a "*** name ***" header, the current programme and then
                // either the next programme or a blank row.
                int i = Array.IndexOf(v, "*** " + c + " ***");
                Assert.True(i >= 0, c);
                Assert.StartsWith(c + "   PROGRAMMA ATTUALE --> ", v[i + 1]);
                Assert.True(Aiuto.inonda(v[i + 1]), v[i + 1]);
                // After midnight the programme on now can be the day's last.
                Assert.True(v[i + 2] == "" || v[i + 2].StartsWith(c + "   A SEGUIRE --> "), v[i + 2]);
            }
            // No page for Rai Scuola; 7 Gold's page has only the older layout, which vaitutti cannot read.
            Assert.DoesNotContain("*** Rai Scuola ***", v);
            int g = Array.IndexOf(v, "*** 7 Gold ***");
            Assert.True(g >= 0);
            // The header is there, but the row after it is not a programme line for this channel.
            Assert.False(v[g + 1].StartsWith("7 Gold"));
        }

        [Fact]
        public void LeOreSottoLeCinqueSonoDopoLaMezzanotte()
        {
            Aiuto.nuovacartella();
            // The form is never shown. palinsesto is set and listBox2 is filled directly so that
            // trovaora can be tested on its own.
            ManageCanali m = new Form1().managecan;
            m.palinsesto = true;
            m.listBox2.Items.AddRange(new object[] { "06.00 - 00.00 : Giorno", "00:00 - 06:00 : Notte" });
            m.trovaora();
            // Both rows cover midnight. At 03:00 the second row, 00:00 - 06:00, is the current
            // one, and from 05:00 on the first is.
            Assert.Equal(DateTime.Now.Hour < 5 ? 1 : 0, m.listBox2.SelectedIndex);

            m.listBox2.Items.Clear();
            m.listBox2.Items.Add("mattina - sera : Senza orari");
            m.trovaora();
            // A row without times matches no hour, so nothing is selected.
            Assert.Equal(-1, m.listBox2.SelectedIndex);
        }
    }
}
