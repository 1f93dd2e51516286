/*
 * Scrapes TV schedule pages and video result pages with plain IndexOf/Substring walks, and writes
 * what it finds into the controls of one of two forms. The constructor used picks the form: the
 * RecTv overload fills mio and keeps rec true, and the ManageCanali overload fills mio2 and sets
 * rec false. Every method branches on rec, writing to mio.listBox2, or to mio2.listBox2 or
 * listBox3 depending on mio2.palinsesto. Each schedule method downloads one page, clears the
 * target list, adds lines shaped "start - end : title", and calls trovaora on the form unless
 * another day was requested. vaiemostraprogrammitv runs many of them in turn by rewriting
 * mio2.urlpal and canaleguardare before each call, while the video methods build a result list in
 * mio2.pannellotubo and start playback. Every public entry swallows all exceptions, so a failed
 * download or an unexpected page shape leaves the list empty or partly filled with no error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Net;
using ZeroDesktopTV;
using System.Diagnostics;
using System.Threading;
using System.Drawing;

namespace ZeroItaTV.Threadx
{
    /// <summary>
    /// An instance is bound to one form only, and the field for the other constructor stays null.
    /// Methods that read that other form, such as vaisport with a ManageCanali instance or the
    /// video methods with a RecTv instance, fail on the null reference and end silently in their
    /// catch.
    /// </summary>
    class ThreadAltriCanali
    {
        /// <summary>
        /// Target form when built with the RecTv constructor, otherwise null. It is read for
        /// listBox2, dateTimePicker1, urlpal and trovaora.
        /// </summary>
        RecTv mio;
        /// <summary>
        /// Target form when built with the ManageCanali constructor, otherwise null. Besides the
        /// schedule lists it supplies progressBar2, the palinsesto switch, the search options and
        /// the pannellotubo panel used by the video methods.
        /// </summary>
        ManageCanali mio2;
        /// <summary>
        /// True selects mio as the output. Only the ManageCanali constructor clears it, and every
        /// schedule method tests it before touching a control.
        /// </summary>
        bool rec = true;
        /// <summary>
        /// Set only by faipartireprogrammazionejustin and never cleared. It makes vailinkjustin
        /// step and fill progressBar2 and report a channel with no description, which bulk calls
        /// from vaiemostraprogrammitv skip.
        /// </summary>
        bool solojustin = false;
        /// <summary>
        /// The schedule day then comes from mio.dateTimePicker1 wherever a method supports another
        /// day.
        /// </summary>
        public ThreadAltriCanali(RecTv m)
        {
            mio = m;
        }
        /// <summary>
        /// With rec false the schedule methods use the current clock instead of a picker, and
        /// choose listBox2 or listBox3 from mio2.palinsesto.
        /// </summary>
        public ThreadAltriCanali(ManageCanali m)
        {
            mio2= m;
            rec = false;
        }
        /// <summary>
        /// Lists today's programmes from a page where rows come in pairs: a cell with class
        /// orariopalinsesto and then one with class orariopalinsestoalterno, each holding a start
        /// time and a title attribute. A programme's end is the next start, so the second programme
        /// of each pair is held in tmp/riferimentotmp until the next pair's first time is known.
        /// For example, pairs (6:00 A, 6:30 B) and (7:00 C, 7:45 D) give "6:00 - 6:30 : A", "6:30 -
        /// 7:00 : B", "7:00 - 7:45 : C", then "7:45 - 6:00 : D" after the loop.
        /// </summary>
        public void vairai4()
        {
            try
            {
                Stream objStream = null;

                // The day is appended as day/month/year with no zero padding, so the 5th of March
                // becomes "5/3/" followed by the year. The request always uses the current clock,
                // not a picker.
                string url = "http://www.rai4.rai.it/Palinsesto/Giornaliero.aspx?Day=";
                DateTime dd = DateTime.Now;
                url += dd.Day.ToString() + "/" + dd.Month.ToString() + "/" + dd.Year.ToString();
                WebRequest wreq = WebRequest.Create(url);
                WebResponse myWebResponse = wreq.GetResponse();
                objStream = myWebResponse.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(objStream, Encoding.UTF8);
                string content = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                objStream.Close();
                // Starts just after the header cell's first character so the scan begins inside
                // the schedule table. If the header is missing, IndexOf gives -1, the +1 makes it
                // 0, and the whole page is kept.
                content = content.Substring(content.IndexOf(">Ora programma</th>") + 1);
                // Cuts at the first closing table tag so rows of later tables are never read. A
                // page without one throws here, before the list is cleared, so the previous list
                // stays visible.
                content = content.Substring(0, content.IndexOf("</table>"));
                string tmp = "";
                string riferimentotmp = "";
                string orario = "";
                // Clearing only after the download and trimming have succeeded means a failure in
                // those steps never leaves an empty list.
                if (rec)
                    mio.listBox2.Items.Clear();
                else
                    mio2.listBox2.Items.Clear();
                while (content.IndexOf("<td class=\"orariopalinsesto\">") >= 0)
                {
                    // The +2 moves past the start of the matched cell so the next search cannot
                    // find it again. The following step jumps past its '>' to reach the time text.
                    content = content.Substring(content.IndexOf("<td class=\"orariopalinsesto\">") + 2);
                    content = content.Substring(content.IndexOf(">") + 1);
                    string orario1 = content.Substring(0, content.IndexOf("<"));
                    // Spaces are removed so times like " 6:30 " join cleanly into "6:30".
                    orario1 = orario1.Replace(" ", "");
                    // tmp is empty only on the first pass. From the second pass on, it closes the
                    // previous pair's second programme with this row's start time.
                    if (tmp != "")
                    {
                        if (rec)
                            mio.listBox2.Items.Add(tmp + " - " + orario1 + " : " + riferimentotmp);
                        else
                            mio2.listBox2.Items.Add(tmp + " - " + orario1 + " : " + riferimentotmp);
                    }
                    // The +7 skips the seven characters title=" so t starts at the attribute value
                    // and runs to the closing quote.
                    content = content.Substring(content.IndexOf("title=") + 7);
                    string t = content.Substring(0, content.IndexOf("\""));
                    t = t.Replace("&quot;", "\"");
                    // The alternate cell is searched after the first row's title, so each pass
                    // always consumes one orariopalinsesto row and the orariopalinsestoalterno row
                    // that follows it.
                    content = content.Substring(content.IndexOf("<td class=\"orariopalinsestoalterno\">") + 2);
                    content = content.Substring(content.IndexOf(">") + 1);
                    orario = content.Substring(0, content.IndexOf("<"));
                    orario = orario.Replace(" ", "");
                    content = content.Substring(content.IndexOf("title=") + 7);
                    riferimentotmp = content.Substring(0, content.IndexOf("\""));
                    riferimentotmp = riferimentotmp.Replace("&quot;", "\"");
                    // The first programme of the pair ends at the alternate row's time.
                    if (rec)
                        mio.listBox2.Items.Add(orario1 + " - " + orario + " : " + t);
                    else
                        mio2.listBox2.Items.Add(orario1 + " - " + orario + " : " + t);
                    // Carried into the next pass as the start of the held-back second programme.
                    tmp = orario;
                }
                if (rec)
                {
                    // The last held programme gets a fixed end of 6:00. If no rows were found,
                    // orario and riferimentotmp are still empty and a bare " - 6:00 : " line is
                    // added.
                    mio.listBox2.Items.Add(orario + " - 6:00 : " + riferimentotmp);
                    mio.trovaora();
                }
                else
                {
                    mio2.listBox2.Items.Add(orario + " - 6:00 : " + riferimentotmp);
                    mio2.trovaora();
                }
            }
            catch { }
        }
        /// <summary>
        /// Lists one weekday page of a schedule. Each entry is a grey span whose text is the start
        /// time, followed by a tag whose text is the title. Its end is the next span's start, and
        /// the last entry ends at 6:00.
        /// </summary>
        public void vaiprimocanale()
        {
            try
            {
                Stream objStream = null;
                bool mettidatonull = false;
                string url = "http://www.primocanale.it/palinsesto.php?id=";
                DateTime dd;
                // The RecTv form can ask for any day through its picker, while the ManageCanali
                // form always gets today.
                if (rec) dd = mio.dateTimePicker1.Value;
                else dd = DateTime.Now;
                // Only the day of the month is compared, so a picker set to the same day number in
                // another month still counts as today. In that case trovaora runs at the end.
                if (dd.Day != DateTime.Now.Day)
                {
                    mettidatonull = true;
                }
                // Maps the English DayOfWeek name to 1 for Monday through 7 for Sunday.
                // Enum.ToString does not depend on culture, so the substring tests are stable. For
                // example, Wednesday gives "wednesday", which contains "wednes", so contagiorni is
                // 3.
                int contagiorni = 0;
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("sund") >= 0)
                {
                    contagiorni = 7;
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("mond") >= 0)
                {
                    contagiorni = 1;
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("tues") >= 0)
                {
                    contagiorni = 2;
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("wednes") >= 0)
                {
                    contagiorni = 3;
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("frida") >= 0)
                {
                    contagiorni = 5;
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("satur") >= 0)
                {
                    contagiorni = 6;
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("thurs") >= 0)
                {
                    contagiorni = 4;
                }
                // The page is picked only by weekday number, so a picker day a week away requests
                // the same page as today.
                url += contagiorni.ToString();
                WebRequest wreq = WebRequest.Create(url);
                WebResponse myWebResponse = wreq.GetResponse();
                objStream = myWebResponse.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(objStream, Encoding.UTF8);
                string content = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                objStream.Close();
                // On the ManageCanali form, palinsesto mode uses listBox2 and advances
                // progressBar2 by one step. Otherwise listBox3 is cleared and no progress is
                // shown.
                if (rec)
                    mio.listBox2.Items.Clear();
                else
                {
                    if (mio2.palinsesto)
                    {
                        mio2.listBox2.Items.Clear();
                        mio2.progressBar2.PerformStep();
                    }
                    else
                        mio2.listBox3.Items.Clear();
                }


                // Each match of the grey span starts one programme. The loop consumes the page
                // from the front, so it ends once no such span is left.
                while (content.IndexOf("<span style=\"background-color:#dedede;color:black;\">") >= 0)
                {
                    // The +1 moves off the match so it is not found again. The next '>' is the
                    // span's own closing bracket, so orario1 is the span text and titolo is the
                    // text after the following '>'.
                    content = content.Substring(content.IndexOf("<span style=\"background-color:#dedede;color:black;\">") + 1);
                    content = content.Substring(content.IndexOf(">") + 1);
                    string orario1 = content.Substring(0, content.IndexOf("<"));
                    content = content.Substring(content.IndexOf(">") + 1);
                    string titolo = content.Substring(0, content.IndexOf("<"));
                    // Fixed end for the last programme of the page.
                    string orario2 = "6:00";
                    // Reads the next span's text from a copy (tmp) so content still holds that
                    // span for the next pass, where it becomes the start time.
                    if (content.IndexOf("<span style=\"background-color:#dedede;color:black;\">") >= 0)
                    {
                        string tmp = content;
                        tmp = tmp.Substring(tmp.IndexOf("<span style=\"background-color:#dedede;color:black;\">") + 1);
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        orario2 = tmp.Substring(0, tmp.IndexOf("<"));
                    }

                    if (rec)
                        mio.listBox2.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                    else
                    {
                        if (mio2.palinsesto)
                            mio2.listBox2.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                        else mio2.listBox3.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                    }
                }

                // trovaora runs only for today's page. mettidatonull marks a picker day with
                // another day number.
                if (mettidatonull == false)
                {
                    if (rec)
                        mio.trovaora();
                    else
                        mio2.trovaora();
                }
                // In palinsesto mode the bar is forced to Maximum once the page is listed,
                // whatever steps were made before.
                if (rec == false && mio2.palinsesto) mio2.progressBar2.Value = mio2.progressBar2.Maximum;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists one weekday page of a table-based schedule, one row per programme. The first cell
        /// holds the start time and a later cell the title. The end is the first cell of the next
        /// row, or 7:00 for the last row. Times are normalised to H:MM, and hour 24 becomes 00.
        /// </summary>
        public void vairetesoleroma()
        {
            try
            {
                Stream objStream = null;
                bool mettidatonull = false;
                string url = "http://www.retesole.it/PALINSESTO_ROMA/";
                DateTime dd;
                if (rec) dd = mio.dateTimePicker1.Value;
                else dd = DateTime.Now;
                if (dd.Day != DateTime.Now.Day)
                {
                    mettidatonull = true;
                }
                string datada6am = "";
                // Picks the page file by weekday using the same English-name substring tests as
                // vaiprimocanale. For example, Friday contains "frida" and selects
                // venerdi_Roma.htm.
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("sund") >= 0)
                {
                    datada6am = "domenica_Roma.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("mond") >= 0)
                {
                    datada6am = "lunedi_Roma.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("tues") >= 0)
                {
                    datada6am = "martedi_Roma.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("wednes") >= 0)
                {
                    datada6am = "mercoledi_Roma.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("frida") >= 0)
                {
                    datada6am = "venerdi_Roma.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("satur") >= 0)
                {
                    datada6am = "sabato_Roma.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("thurs") >= 0)
                {
                    datada6am = "giovedi_Roma.htm";
                }
                url += datada6am;
                WebRequest wreq = WebRequest.Create(url);
                WebResponse myWebResponse = wreq.GetResponse();
                objStream = myWebResponse.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(objStream, Encoding.UTF8);
                string content = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                objStream.Close();
                if (rec)
                    mio.listBox2.Items.Clear();
                else
                {
                    if (mio2.palinsesto)
                    {
                        mio2.listBox2.Items.Clear();
                        mio2.progressBar2.PerformStep();
                    }
                    else
                        mio2.listBox3.Items.Clear();
                }

                // Restricts parsing to the first table with border="0. A page without that table
                // or its closing tag throws here into the catch, after the list has already been
                // cleared.
                content = content.Substring(content.IndexOf("<table border=\"0"));
                content = content.Substring(0, content.IndexOf("</table>"));
                // Moving past the first two font tags puts the cursor inside the leading row, so
                // the first <tr> found by the loop is the row after it.
                content = content.Substring(content.IndexOf("<font face") + 1);
                content = content.Substring(content.IndexOf("<font face") + 1);


                // Each pass consumes exactly one <tr>…</tr>. The loop stops when no row end
                // remains.
                while (content.IndexOf("</tr>") >= 0)
                {
                    // tmp receives the markup of one row up to its </tr>, and content is moved one
                    // character past that </tr> so the next pass starts on the following row.
                    content = content.Substring(content.IndexOf("<tr>") + 1);
                    string tmp = content.Substring(0, content.IndexOf("</tr>"));
                    content = content.Substring(content.IndexOf("</tr>") + 1);
                    // Moves one character past the row's first font tag, so the next '>' found is
                    // that tag's own closing bracket.
                    tmp = tmp.Substring(tmp.IndexOf("<font face") + 1);

                    string orario1 = "";
                    // The time may be split across nested tags or preceded by empty text, so text
                    // between each '>' and the next '<' is appended until at least three
                    // characters are collected. For example, "<b>21</b>.30<" yields "", then "21",
                    // then ".30", giving "21.30". A row with no such text throws and ends the
                    // whole method.
                    while (orario1.Length < 3)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        orario1 += tmp.Substring(0, tmp.IndexOf("<"));

                    }
                    // No +1 here, so the first '>' read in the next loop is the closing bracket of
                    // the title cell's font tag itself.
                    tmp = tmp.Substring(tmp.IndexOf("<font face"));
                    string titolo = "";
                    // Unlike the time, the title is replaced on each step, not appended. The first
                    // text piece that still has three or more characters after removing CR, LF and
                    // tab wins.
                    while (titolo.Length < 3)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        titolo = tmp.Substring(0, tmp.IndexOf("<"));
                        titolo = titolo.Replace("\r", "");
                        titolo = titolo.Replace("\n", "");
                        titolo = titolo.Replace("\t", "");
                        // A piece with four spaces in a row is treated as filler and discarded, so
                        // the search moves on to the next text.
                        if (titolo.IndexOf("    ") >= 0)
                        {
                            titolo = "";
                        }
                    }
                    // Fixed end for the last row, used when no later <tr> exists.
                    string orario2 = "7:00";
                    // Peeks at the next row in a copy with the same accumulate-until-three rule,
                    // so content is not advanced and that row is still parsed as its own programme
                    // on the next pass.
                    if (content.IndexOf("<tr>") >= 0)
                    {
                        string tmp2 = content;
                        tmp2 = tmp2.Substring(tmp2.IndexOf("<tr>") + 1);
                        tmp2 = tmp2.Substring(tmp2.IndexOf("<font face") + 1);
                        string orario3 = "";
                        while (orario3.Length < 3)
                        {
                            tmp2 = tmp2.Substring(tmp2.IndexOf(">") + 1);
                            orario3 += tmp2.Substring(0, tmp2.IndexOf("<"));
                        }
                        orario2 = orario3;
                    }
                    // Normalises times: dots become colons, spaces go, ":00" is added when there
                    // is no colon, and "00" when nothing follows the colon. For example, "21"
                    // gives "21:00", "21." gives "21:00", and "21.30" gives "21:30".
                    orario1 = orario1.Replace(".", ":");
                    orario2 = orario2.Replace(".", ":");
                    orario1 = orario1.Replace(" ", "");
                    orario2 = orario2.Replace(" ", "");
                    if (orario1.IndexOf(":") < 0)
                    {
                        orario1 += ":00";
                    }

                    if (orario1.IndexOf(":") < 0)
                    {
                        orario1 += ":00";
                    }
                    if (orario2.IndexOf(":") < 0)
                    {
                        orario2 += ":00";
                    }
                    // minuti is only used to detect an empty minute part after the colon.
                    string minuti = orario1.Substring(orario1.IndexOf(":") + 1);
                    if (minuti.Length < 1)
                    {
                        orario1 += "00";
                    }
                    minuti = orario2.Substring(orario2.IndexOf(":") + 1);
                    if (minuti.Length < 1)
                    {
                        orario2 += "00";
                    }
                    // Hour 24 is rewritten to 00 for both times, so "24:15" becomes "00:15".
                    string ore = orario1.Substring(0, orario1.IndexOf(":"));
                    if (ore == "24")
                    {
                        orario1 = orario1.Replace("24:", "00:");
                    }
                    ore = orario2.Substring(0, orario2.IndexOf(":"));
                    if (ore == "24")
                    {
                        orario2 = orario2.Replace("24:", "00:");
                    }
                    if (rec)
                        mio.listBox2.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                    else
                    {
                        if (mio2.palinsesto)
                            mio2.listBox2.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                        else mio2.listBox3.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                    }

                }

                // Same today-only rule as vaiprimocanale: trovaora runs only when the day number
                // matches the current one.
                if (mettidatonull == false)
                {
                    if (rec)
                        mio.trovaora();
                    else
                        mio2.trovaora();
                }
                // Palinsesto mode ends with the progress bar full.
                if (rec == false && mio2.palinsesto) mio2.progressBar2.Value = mio2.progressBar2.Maximum;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same row and cell parser as vairetesoleroma with another set of weekday pages. It skips
        /// only one leading font tag before the rows and keeps hour 24 as written.
        /// </summary>
        public void vairetesoleumbria()
        {
            try
            {
                Stream objStream = null;
                bool mettidatonull = false;
                string url = "http://www.retesole.it/PALINSESTO_PERUGIA/";
                DateTime dd;
                if (rec) dd = mio.dateTimePicker1.Value;
                else dd = DateTime.Now;
                if (dd.Day != DateTime.Now.Day)
                {
                    mettidatonull = true;
                }
                string datada6am = "";
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("sund") >= 0)
                {
                    datada6am = "domenica_Perugia.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("mond") >= 0)
                {
                    datada6am = "lunedi_Perugia.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("tues") >= 0)
                {
                    datada6am = "martedi_Perugia.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("wednes") >= 0)
                {
                    datada6am = "mercoledi_Perugia.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("frida") >= 0)
                {
                    datada6am = "venerdi_Perugia.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("satur") >= 0)
                {
                    datada6am = "sabato_Perugia.htm";
                }
                if (dd.DayOfWeek.ToString().ToLowerInvariant().IndexOf("thurs") >= 0)
                {
                    datada6am = "giovedi_Perugia.htm";
                }
                url += datada6am;
                WebRequest wreq = WebRequest.Create(url);
                WebResponse myWebResponse = wreq.GetResponse();
                objStream = myWebResponse.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(objStream, Encoding.UTF8);
                string content = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                objStream.Close();
                if (rec)
                    mio.listBox2.Items.Clear();
                else
                {
                    if (mio2.palinsesto)
                    {
                        mio2.listBox2.Items.Clear();
                        mio2.progressBar2.PerformStep();
                    }
                    else
                        mio2.listBox3.Items.Clear();
                }

                content = content.Substring(content.IndexOf("<table border=\"0"));
                content = content.Substring(0, content.IndexOf("</table>"));
                // Only one font tag is skipped here, so the loop's first <tr> is the one after
                // that tag.
                content = content.Substring(content.IndexOf("<font face") + 1);


                // Each pass lists one row. The start comes from the first cell, the title from the
                // next font cell, and the end from the next row's first cell, or 7:00 for the last
                // row.
                while (content.IndexOf("</tr>") >= 0)
                {
                    content = content.Substring(content.IndexOf("<tr>") + 1);
                    string tmp = content.Substring(0, content.IndexOf("</tr>"));
                    content = content.Substring(content.IndexOf("</tr>") + 1);
                    tmp = tmp.Substring(tmp.IndexOf("<font face") + 1);

                    string orario1 = "";
                    while (orario1.Length < 3)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        orario1 += tmp.Substring(0, tmp.IndexOf("<"));

                    }
                    tmp = tmp.Substring(tmp.IndexOf("<font face"));
                    string titolo = "";
                    while (titolo.Length < 3)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        titolo = tmp.Substring(0, tmp.IndexOf("<"));
                        titolo = titolo.Replace("\r", "");
                        titolo = titolo.Replace("\n", "");
                        titolo = titolo.Replace("\t", "");
                        if (titolo.IndexOf("    ") >= 0)
                        {
                            titolo = "";
                        }
                    }
                    string orario2 = "7:00";
                    if (content.IndexOf("<tr>") >= 0)
                    {
                        string tmp2 = content;
                        tmp2 = tmp2.Substring(tmp2.IndexOf("<tr>") + 1);
                        tmp2 = tmp2.Substring(tmp2.IndexOf("<font face") + 1);
                        string orario3 = "";
                        while (orario3.Length < 3)
                        {
                            tmp2 = tmp2.Substring(tmp2.IndexOf(">") + 1);
                            orario3 += tmp2.Substring(0, tmp2.IndexOf("<"));
                        }
                        orario2 = orario3;
                    }
                    // Same H:MM normalisation as vairetesoleroma, without the 24 to 00 step.
                    orario1 = orario1.Replace(".", ":");
                    orario2 = orario2.Replace(".", ":");
                    orario1 = orario1.Replace(" ", "");
                    orario2 = orario2.Replace(" ", "");
                    if (orario1.IndexOf(":") < 0)
                    {
                        orario1 += ":00";
                    }

                    if (orario1.IndexOf(":") < 0)
                    {
                        orario1 += ":00";
                    }
                    if (orario2.IndexOf(":") < 0)
                    {
                        orario2 += ":00";
                    }
                    string minuti = orario1.Substring(orario1.IndexOf(":") + 1);
                    if (minuti.Length < 1)
                    {
                        orario1 += "00";
                    }
                    minuti = orario2.Substring(orario2.IndexOf(":") + 1);
                    if (minuti.Length < 1)
                    {
                        orario2 += "00";
                    }
                    if (rec)
                        mio.listBox2.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                    else
                    {
                        if (mio2.palinsesto)
                            mio2.listBox2.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                        else mio2.listBox3.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                    }

                }

                if (mettidatonull == false)
                {
                    if (rec)
                        mio.trovaora();
                    else
                        mio2.trovaora();
                }
                if (rec == false && mio2.palinsesto) mio2.progressBar2.Value = mio2.progressBar2.Maximum;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Downloads a single fixed guide page, because the date is not part of the request. It
        /// parses that page with the same table, row and cell rules as vairetesoleumbria.
        /// mettidatonull still follows the picker, so trovaora is skipped when another day number
        /// is chosen.
        /// </summary>
        public void vaicomingsoon()
        {
            try
            {
                Stream objStream = null;
                bool mettidatonull = false;
                string url = "http://www.comingsoon.it/TV/Guida/";
                DateTime dd;
                if (rec) dd = mio.dateTimePicker1.Value;
                else dd = DateTime.Now;
                if (dd.Day != DateTime.Now.Day)
                {
                    mettidatonull = true;
                }
                string datada6am = "";
                datada6am = dd.Day.ToString() + " ";
                if (dd.Month.ToString().ToLowerInvariant().CompareTo("april") == 0)
                {
                    datada6am += "Aprile";
                }
                if (dd.Month.ToString().ToLowerInvariant().CompareTo("january") == 0)
                {
                    datada6am += "Gennaio";
                }
                WebRequest wreq = WebRequest.Create(url);
                WebResponse myWebResponse = wreq.GetResponse();
                objStream = myWebResponse.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(objStream, Encoding.UTF8);
                string content = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                objStream.Close();
                if (rec)
                    mio.listBox2.Items.Clear();
                else
                {
                    if (mio2.palinsesto)
                    {
                        mio2.listBox2.Items.Clear();
                        mio2.progressBar2.PerformStep();
                    }
                    else
                        mio2.listBox3.Items.Clear();
                }

                // A page without a table with border="0 throws here, after the target list has
                // been cleared, leaving it empty.
                content = content.Substring(content.IndexOf("<table border=\"0"));
                content = content.Substring(0, content.IndexOf("</table>"));
                content = content.Substring(content.IndexOf("<font face") + 1);


                // The row loop, the time and title extraction, and the H:MM normalisation below
                // match vairetesoleumbria step for step.
                while (content.IndexOf("</tr>") >= 0)
                {
                    content = content.Substring(content.IndexOf("<tr>") + 1);
                    string tmp = content.Substring(0, content.IndexOf("</tr>"));
                    content = content.Substring(content.IndexOf("</tr>") + 1);
                    tmp = tmp.Substring(tmp.IndexOf("<font face") + 1);

                    string orario1 = "";
                    while (orario1.Length < 3)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        orario1 += tmp.Substring(0, tmp.IndexOf("<"));

                    }
                    tmp = tmp.Substring(tmp.IndexOf("<font face"));
                    string titolo = "";
                    while (titolo.Length < 3)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        titolo = tmp.Substring(0, tmp.IndexOf("<"));
                        titolo = titolo.Replace("\r", "");
                        titolo = titolo.Replace("\n", "");
                        titolo = titolo.Replace("\t", "");
                        if (titolo.IndexOf("    ") >= 0)
                        {
                            titolo = "";
                        }
                    }
                    string orario2 = "7:00";
                    if (content.IndexOf("<tr>") >= 0)
                    {
                        string tmp2 = content;
                        tmp2 = tmp2.Substring(tmp2.IndexOf("<tr>") + 1);
                        tmp2 = tmp2.Substring(tmp2.IndexOf("<font face") + 1);
                        string orario3 = "";
                        while (orario3.Length < 3)
                        {
                            tmp2 = tmp2.Substring(tmp2.IndexOf(">") + 1);
                            orario3 += tmp2.Substring(0, tmp2.IndexOf("<"));
                        }
                        orario2 = orario3;
                    }
                    orario1 = orario1.Replace(".", ":");
                    orario2 = orario2.Replace(".", ":");
                    orario1 = orario1.Replace(" ", "");
                    orario2 = orario2.Replace(" ", "");
                    if (orario1.IndexOf(":") < 0)
                    {
                        orario1 += ":00";
                    }

                    if (orario1.IndexOf(":") < 0)
                    {
                        orario1 += ":00";
                    }
                    if (orario2.IndexOf(":") < 0)
                    {
                        orario2 += ":00";
                    }
                    string minuti = orario1.Substring(orario1.IndexOf(":") + 1);
                    if (minuti.Length < 1)
                    {
                        orario1 += "00";
                    }
                    minuti = orario2.Substring(orario2.IndexOf(":") + 1);
                    if (minuti.Length < 1)
                    {
                        orario2 += "00";
                    }
                    if (rec)
                        mio.listBox2.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                    else
                    {
                        if (mio2.palinsesto)
                            mio2.listBox2.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                        else mio2.listBox3.Items.Add(orario1 + " - " + orario2 + " : " + titolo);
                    }

                }

                // trovaora runs only for today's day number.
                if (mettidatonull == false)
                {
                    if (rec)
                        mio.trovaora();
                    else
                        mio2.trovaora();
                }
                if (rec == false && mio2.palinsesto) mio2.progressBar2.Value = mio2.progressBar2.Maximum;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists a schedule from the page at urlpal, asking for a date other than today through a
        /// ?g=ddmmyyyy query. Time cells have style width:5% and come in pairs like in vairai4: the
        /// second programme of a pair is held in inizioprima/fineprima and closed by the next
        /// pair's first time. Times use commas, which are turned into colons.
        /// </summary>
        public void vaituttibk()
        {
            try
            {
                DateTime d = DateTime.Now;
                string prms = "";
                bool mettinull = false;
                // With RecTv, today's page needs no query. Any picker day with another day number
                // gets an explicit date.
                if (rec)
                {
                    // Only the day number is compared, so the same day number in another month is
                    // treated as today.
                    if (d.Day != mio.dateTimePicker1.Value.Day)
                    {
                        d = mio.dateTimePicker1.Value;
                        string dd = d.Day.ToString();
                        string mm = d.Month.ToString();
                        // A picker day that is yesterday, viewed before 5 a.m., still counts as
                        // current, so trovaora runs for it.
                        if (mio.dateTimePicker1.Value.AddDays(1).Day == DateTime.Now.Day && DateTime.Now.Hour < 5)
                        {
                            mettinull = true;
                        }
                        // Day and month are zero-padded to two digits. Day 7 and month 3 become
                        // "07" and "03", joined before the four-digit year.
                        if (d.Day < 10) dd = "0" + dd;
                        if (d.Month < 10) mm = "0" + mm;
                        prms = "?g=" + dd + mm + d.Year.ToString();
                    }
                }
                else
                {
                    // The ManageCanali form has no picker. Before 5 a.m. it asks for yesterday's
                    // page, on the same zero-padded pattern, and still treats it as current.
                    if (d.Hour < 5)
                    {
                        string dd = d.AddDays(-1).Day.ToString();
                        string mm = d.AddDays(-1).Month.ToString();
                        if (d.AddDays(-1).Day < 10) dd = "0" + dd;
                        if (d.AddDays(-1).Month < 10) mm = "0" + mm;
                        prms = "?g=" + dd + mm + d.AddDays(-1).Year.ToString();
                        mettinull = true;
                    }
                    // In palinsesto mode the bar is stepped once before the download and again
                    // after clearing, and it is not forced to Maximum at the end.
                    if (mio2.palinsesto) mio2.progressBar2.PerformStep();
                }
                Stream objStream = null;
                string url = "";
                // urlpal must already hold the channel's page address. vaiemostraprogrammitv sets
                // it before each call.
                if (rec) url = mio.urlpal + prms;
                else url = mio2.urlpal + prms;
                WebRequest wreq = WebRequest.Create(url);
                WebResponse myWebResponse = wreq.GetResponse();
                objStream = myWebResponse.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(objStream, Encoding.UTF8);
                string content = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                objStream.Close();

                string fineprima = "";
                string inizioprima = "";
                if (rec)
                    mio.listBox2.Items.Clear();
                else
                {
                    if (mio2.palinsesto)
                    {
                        mio2.listBox2.Items.Clear();
                        mio2.progressBar2.PerformStep();
                    }
                    else
                        mio2.listBox3.Items.Clear();
                }
                // Each time cell starts a programme. The loop may consume two cells per pass, one
                // for fine/fineprog and one for inizioprima/fineprima.
                while (content.IndexOf("<td style=\"width:5%;\">") >= 0)
                {
                    // The +2 keeps the same cell from matching again. orafine is then limited to
                    // the text before the next time cell, so title searches cannot run into the
                    // next programme.
                    content = content.Substring(content.IndexOf("<td style=\"width:5%;\">") + 2);
                    string orafine = content;
                    // For the last cell no later cell exists, and orafine keeps the rest of the
                    // page.
                    if (orafine.IndexOf("<td style=\"width:5%;\">") >= 0)
                    {
                        orafine = orafine.Substring(0, orafine.IndexOf("<td style=\"width:5%;\">"));
                    }
                    orafine = orafine.Substring(orafine.IndexOf(">") + 1);
                    // fine is the time text right after the cell's '>', for example "21,30", which
                    // becomes "21:30".
                    string fine = orafine.Substring(0, orafine.IndexOf("<"));
                    fine = fine.Replace(",", ":");
                    // Closes the programme held from the previous pass; its end is this cell's
                    // time.
                    if (inizioprima != "")
                    {
                        if (rec)
                            mio.listBox2.Items.Add(inizioprima + " - " + fine + " : " + fineprima);
                        else
                        {
                            if (mio2.palinsesto)
                                mio2.listBox2.Items.Add(inizioprima + " - " + fine + " : " + fineprima);
                            else mio2.listBox3.Items.Add(inizioprima + " - " + fine + " : " + fineprima);
                        }
                    }
                    // Titles come from one of two layouts. With a linktabella link, the title is
                    // the text after the first "b>" that follows it. Otherwise it is the text
                    // after the second letter-spacing span. The +7 only moves off each match so
                    // the following search finds the next one.
                    if (orafine.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") >= 0)
                    {
                        orafine = orafine.Substring(orafine.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") + 7);
                        orafine = orafine.Substring(orafine.IndexOf("b>") + 2);
                    }
                    else
                    {
                        // Without either marker, IndexOf gives -1, and -1+7 moves six characters
                        // in instead of failing. The title then comes from whatever text follows.
                        orafine = orafine.Substring(orafine.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                        orafine = orafine.Substring(orafine.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                        orafine = orafine.Substring(orafine.IndexOf(">") + 1);
                    }
                    string fineprog = orafine.Substring(0, orafine.IndexOf("<"));
                    fineprog = fineprog.Replace("&quot;", "\"");
                    // The second cell of the pair is read only if one remains. Otherwise the loop
                    // ends and the last programme read by the first half is never listed.
                    if (content.IndexOf("<td style=\"width:5%;\">") >= 0)
                    {
                        content = content.Substring(content.IndexOf("<td style=\"width:5%;\">") + 2);
                        string orainizio = content;
                        if (orainizio.IndexOf("<td style=\"width:5%;\">") >= 0)
                        {
                            orainizio = orainizio.Substring(0, orainizio.IndexOf("<td style=\"width:5%;\">"));
                        }
                        orainizio = orainizio.Substring(orainizio.IndexOf(">") + 1);
                        // The second cell's start time becomes both the end of fineprog and the
                        // start of the held programme fineprima.
                        inizioprima = orainizio.Substring(0, orainizio.IndexOf("<"));
                        inizioprima = inizioprima.Replace(",", ":");
                        if (orainizio.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") >= 0)
                        {
                            orainizio = orainizio.Substring(orainizio.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") + 7);
                            orainizio = orainizio.Substring(orainizio.IndexOf("b>") + 2);
                        }
                        else
                        {
                            orainizio = orainizio.Substring(orainizio.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                            orainizio = orainizio.Substring(orainizio.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                            orainizio = orainizio.Substring(orainizio.IndexOf(">") + 1);
                        }
                        fineprima = orainizio.Substring(0, orainizio.IndexOf("<"));
                        fineprima = fineprima.Replace("&quot;", "\"");
                        // The first programme of the pair runs from fine to inizioprima.
                        if (rec)
                            mio.listBox2.Items.Add(fine + " - " + inizioprima + " : " + fineprog);
                        else
                        {
                            if (mio2.palinsesto)
                                mio2.listBox2.Items.Add(fine + " - " + inizioprima + " : " + fineprog);
                            else mio2.listBox3.Items.Add(fine + " - " + inizioprima + " : " + fineprog);
                        }
                    }
                }
                // trovaora runs for today's page (empty prms) or for yesterday's page still
                // counted as current before 5 a.m.
                if (prms == "" || mettinull)
                {
                    if (rec)
                        mio.trovaora();
                    else
                        mio2.trovaora();
                }
                // In palinsesto mode this is one more step, not a jump to Maximum.
                if (rec == false && mio2.palinsesto) mio2.progressBar2.PerformStep();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists a schedule from urlpal, with "ieri/" or "domani/" appended for yesterday or
        /// tomorrow. Each entry is a font-size div whose first &lt;strong&gt; holds the time and
        /// whose following &lt;h2&gt; holds the title. Entries are collected as "time:title" and
        /// then paired, so each ends at the next start and the last at 06.00.
        /// </summary>
        public void vaitutti()
        {
            try
            {
                DateTime d = DateTime.Now;
                string prms = "";
                bool mettinull = false;
                if (rec)
                {
                    // Any picker date before today, not just yesterday, requests the "ieri/" page.
                    if (d.Date > mio.dateTimePicker1.Value.Date)
                    {
                        d = mio.dateTimePicker1.Value;
                        string dd = d.Day.ToString();
                        string mm = d.Month.ToString();
                        // Yesterday viewed before 5 a.m. still counts as current, so trovaora
                        // runs.
                        if (mio.dateTimePicker1.Value.AddDays(1).Day == DateTime.Now.Day && DateTime.Now.Hour < 5)
                        {
                            mettinull = true;
                        }
                        if (d.Day < 10) dd = "0" + dd;
                        if (d.Month < 10) mm = "0" + mm;
                        prms = "ieri/";
                    }
                    else
                    {
                        // A picker date after today requests "domani/", and trovaora is then
                        // skipped because prms is not empty.
                        if (d.Date < mio.dateTimePicker1.Value.Date)
                        {
                            prms = "domani/";
                        }
                    }
                }
                else
                {
                    // Without a picker, the hours before 5 a.m. use yesterday's page and still
                    // count as current.
                    if (d.Hour < 5)
                    {
                        string dd = d.AddDays(-1).Day.ToString();
                        string mm = d.AddDays(-1).Month.ToString();
                        if (d.AddDays(-1).Day < 10) dd = "0" + dd;
                        if (d.AddDays(-1).Month < 10) mm = "0" + mm;
                        prms = "ieri/";
                        mettinull = true;
                    }
                    if (mio2.palinsesto) mio2.progressBar2.PerformStep();
                }
                Stream objStream = null;
                string url = "";
                // urlpal must end in a slash for the appended "ieri/" or "domani/" to form a path.
                if (rec) url = mio.urlpal + prms;
                else url = mio2.urlpal + prms;
                WebRequest wreq = WebRequest.Create(url);
                WebResponse myWebResponse = wreq.GetResponse();
                objStream = myWebResponse.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(objStream, Encoding.UTF8);
                string content = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                objStream.Close();
                if (rec)
                    mio.listBox2.Items.Clear();
                else
                {
                    if (mio2.palinsesto)
                    {
                        mio2.listBox2.Items.Clear();
                        mio2.progressBar2.PerformStep();
                    }
                    else
                        mio2.listBox3.Items.Clear();
                }
                // When the main table is present, anything before it is dropped so divs earlier in
                // the page are not read as programmes.
                if (content.IndexOf("<table style=\"width:100%\" class=\"struttura") >= 0)
                {
                    content = content.Substring(content.IndexOf("<table style=\"width:100%\" class=\"struttura"));
                }
                List<string> quote = new List<string>();
                try
                {
                    // The inner try wraps the whole scan, so one malformed entry stops the scan
                    // but keeps the entries already in quote.
                    while (content.IndexOf("<div style=\"font-size") >= 0)
                    {
                        content = content.Substring(content.IndexOf("<div style=\"font-size") + 2);
                        // Searching from <strong> without +1 makes the next '>' that tag's own
                        // bracket, so orario1 is the text inside <strong>.
                        content = content.Substring(content.IndexOf("<strong>"));
                        content = content.Substring(content.IndexOf(">") + 1);
                        string orario1 = content.Substring(0, content.IndexOf("<"));
                        content = content.Substring(content.IndexOf("<h2"));
                        // Keeps the <h2> block plus the "</" of its closing tag, so the
                        // tag-stripping loop always ends on a last '<'.
                        string progg = content.Substring(0, content.IndexOf("</h2>") + 2);
                        string progg2 = "";
                        // Joins the text between tags. For example, "<h2 x><a>Film</a></" yields
                        // "", "Film" and "", so progg2 is "Film". Each pass drops through the next
                        // '<', and the loop ends when none remains.
                        while (progg.IndexOf("<") >= 0)
                        {
                            try
                            {
                                progg = progg.Substring(progg.IndexOf(">") + 1);
                                progg2 += progg.Substring(0, progg.IndexOf("<"));
                                progg = progg.Substring(progg.IndexOf("<") + 1);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // trasf removes entities, tabs and double spaces before the title is
                        // stored.
                        progg2 = trasf(progg2);
                        // Titles containing "Regia" and a hyphen are cut at the first hyphen.
                        if (progg2.IndexOf("Regia") >= 0 && progg2.IndexOf("-") >= 0)
                        {
                            progg2 = progg2.Substring(0, progg2.IndexOf("-"));
                        }
                        // Comma to dot keeps the colon free as the separator, so "21,30" is stored
                        // as "21.30". "Ore " and "Ora " prefixes are removed.
                        orario1 = orario1.Replace(",", ".");
                        orario1 = orario1.Replace("Ore ", "");
                        orario1 = orario1.Replace("Ora ", "");
                        quote.Add(orario1 + ":" + progg2);

                    }
                }
                catch (Exception)
                {
                }
                // Pairs each entry with the next one's time. For example, "20.30:News" and
                // "21.10:Film" give "20.30 - 21.10 : News" and "21.10 - 06.00 : Film".
                List<string> eleme = new List<string>();
                for (int i = 0; i < quote.Count; i++)
                {
                    // Split at the first colon, so a colon inside the title stays in prog1.
                    string ora1 = quote[i].Substring(0, quote[i].IndexOf(":"));
                    string prog1 = quote[i].Substring(quote[i].IndexOf(":") + 1);
                    if (i < quote.Count - 1)
                    {
                        string ora2 = quote[i + 1].Substring(0, quote[i + 1].IndexOf(":"));
                        eleme.Add(ora1 + " - " + ora2 + " : " + prog1);
                    }
                    else
                    {
                        eleme.Add(ora1 + " - 06.00 : " + prog1);
                    }
                }
                foreach (string s in eleme)
                {
                    if (rec)
                    {
                        mio.listBox2.Items.Add(s);
                    }
                    else
                    {
                        if (mio2.palinsesto)
                            mio2.listBox2.Items.Add(s);
                        else mio2.listBox3.Items.Add(s);
                    }
                }
                // Same rule as vaituttibk: trovaora runs for today's page, or for yesterday's
                // before 5 a.m.
                if (prms == "" || mettinull)
                {
                    if (rec)
                        mio.trovaora();
                    else
                        mio2.trovaora();
                }
                if (rec == false && mio2.palinsesto) mio2.progressBar2.PerformStep();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picks video result number i (zero-based) from a result page by its video-run-time span.
        /// It reads the duration and the title that follows, and returns a watch URL when the title
        /// has none of the listed words. A rejected title restarts from the full page with the next
        /// index. On any exception it falls back to trovastringanuova. le is set only by that
        /// fallback.
        /// </summary>
        private string trovastringaricercavideo(int i, string str, out int le, out string titolo)
        {
            string strx = str;
            string newstr = "";
            int i2 = i;
            titolo = "";
            int c = -1;
            int k = 1;
            le = 0;
            int contaco = 0;
            bool indietro = false;
            try
            {
                while (k > 0)
                {
                    c++;
                    bool tieniilrisultato = true;
                    // Moves one character past each of the first i run-time spans, so the search
                    // below finds the span at index i. For example, i = 2 skips two spans and
                    // takes the third.
                    for (int nn = 0; nn != i; nn++)
                    {
                        k = str.IndexOf("span id=\"video-run-time-");
                        str = str.Substring(k + 1, str.Length - (k + 1));
                    }
                    // st and locstr2 start at the word "span", not at '<', so the first '<' in st
                    // is the closing tag and the text between is the duration.
                    k = str.IndexOf("span id=\"video-run-time-");
                    string st = str.Substring(k, str.Length - k);
                    string locstr2 = st;
                    str = st;
                    int inizio = st.IndexOf(">") + 1;
                    k = st.IndexOf("<");
                    // A duration "4:05" gives min "4" and sec "05". A span with no colon throws
                    // and sends the search to the fallback.
                    st = st.Substring(inizio, k - inizio);
                    k = st.IndexOf(":");
                    string min = st.Substring(0, k);
                    string sec = st.Substring(k + 1, st.Length - (k + 1));
                    // The title is taken from the first title attribute after the duration span.
                    k = str.IndexOf("title=");
                    if (k > 0)
                    {
                        str = str.Substring(k, str.Length - k);
                        k = str.IndexOf("\"");
                        if (k > 0)
                        {
                            str = str.Substring(k + 1, str.Length - (k + 1));
                            k = str.IndexOf("\"");
                            titolo = str.Substring(0, k);
                        }
                    }
                    // Titles containing any of these words, in any case, are rejected. Note that
                    // "concert" and "interview" also match as parts of longer words.
                    if (titolo.ToLower().IndexOf("live") >= 0 || titolo.ToLower().IndexOf("intervista") >= 0 ||
                        titolo.ToLower().IndexOf("interviste") >= 0 || titolo.ToLower().IndexOf("interview") >= 0 ||
                        titolo.ToLower().IndexOf("concerto") >= 0 || titolo.ToLower().IndexOf("concert") >= 0 ||
                        titolo.ToLower().IndexOf("tour") >= 0 || titolo.ToLower().IndexOf("cover") >= 0)
                        tieniilrisultato = false;
                    if (tieniilrisultato)
                    {
                        // The link is the first watch link after the duration span. The +7 skips
                        // href="/ so link starts at "watch?v".
                        k = locstr2.IndexOf("href=\"/watch?v");
                        locstr2 = locstr2.Substring(k + 7, locstr2.Length - (k + 7));
                        int ste = locstr2.IndexOf("\"");
                        string link = locstr2.Substring(0, ste);
                        // k = -1 below ends the outer loop with this URL. contaco is counted but
                        // not returned.
                        newstr = "http://it.youtube.com//" + link;
                        titolo = titolo + "  DuRata --> " + min + ":" + sec;
                        contaco++;
                        k = -1;
                    }
                    else
                    {
                        // A rejection resets to the untouched page strx and moves the index.
                        c = -1;
                        k = 1;
                        str = strx;
                        // Once i passes 19, the direction flips to backwards for good because
                        // indietro is never reset. Starting at 15 with every title rejected, it
                        // tries 16 to 20, then 19 down to 0, and returns "" when i drops below 0.
                        if (i > 19) indietro = true;
                        if (indietro) i--;
                        else i++;
                        if (i < 0) k = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as fewer run-time spans than the index or a missing quote,
                // restarts in trovastringanuova from the original index i2 on the original page.
                newstr = trovastringanuova(i2, strx, out le, out titolo);
            }
            return newstr;
        }
        /// <summary>
        /// Picks watch link number i (zero-based) and reads its title and duration. It skips links
        /// listed in escludi.txt and titles with the same excluded words as
        /// trovastringaricercavideo, moving the index by recursion. le receives the duration in
        /// milliseconds. An empty string is returned when the index falls below 0.
        /// </summary>
        private string trovastringanuova(int i, string str, out int le, out string titolo, bool indietro = false)
        {
            string link = "";
            le = 0;
            titolo = "";
            try
            {
                string strx = str;
                int kk = 0;
                // Moves one character past i matches, and the line after moves past one more. This
                // leaves str on match i (zero-based). A missing match leaves str as it is instead
                // of throwing, because -1 + 1 is 0.
                for (int ii = i; ii > 0; ii--)
                {
                    str = str.Substring(str.IndexOf("href=\"/watch?") + 1);
                }
                str = str.Substring(str.IndexOf("href=\"/watch?") + 1);
                // str now starts with ref="/watch?. The +6 skips ref="/ so link becomes the host
                // plus "watch?…".
                str = str.Substring(str.IndexOf("ref=") + 6);
                link = "http://www.youtube.com/" + str.Substring(0, str.IndexOf("\""));
                // The +7 skips title=" to the value. The title is the first title attribute after
                // the link.
                str = str.Substring(str.IndexOf("title=") + 7);
                titolo = str.Substring(0, str.IndexOf("\""));
                bool nonescluso = true;
                try
                {
                    // Each line, or the part after its first "|||" when one is present, must equal
                    // link exactly for the result to be excluded. A missing or unreadable file
                    // excludes nothing.
                    StreamReader sr = new StreamReader(Program.pr + "\\escludi.txt");
                    List<string> quotevr = new List<string>();
                    string bp;
                    while ((bp = sr.ReadLine()) != null)
                    {
                        if (bp.IndexOf("|||") >= 0)
                            bp = bp.Substring(bp.IndexOf("|||") + 3);
                        quotevr.Add(bp);
                    }
                    sr.Close();
                    foreach (string s in quotevr)
                    {
                        if (s == link)
                            nonescluso = false;
                    }
                }
                catch (Exception) { }
                // Rejection also covers links found in escludi.txt through nonescluso.
                if (titolo.ToLower().IndexOf("live") >= 0 || titolo.ToLower().IndexOf("intervista") >= 0 ||
                    titolo.ToLower().IndexOf("interviste") >= 0 || titolo.ToLower().IndexOf("interview") >= 0 ||
                    titolo.ToLower().IndexOf("concerto") >= 0 || titolo.ToLower().IndexOf("concert") >= 0 ||
                    titolo.ToLower().IndexOf("tour") >= 0 || titolo.ToLower().IndexOf("cover") >= 0 || !nonescluso)
                {
                    // Same direction rule as trovastringaricercavideo, except that indietro
                    // travels as a parameter. Each rejected result adds one level of recursion
                    // over the original page strx.
                    if (i >= 20) indietro = true;
                    if (indietro) i--;
                    else i++;
                    if (i < 0) return "";
                    return trovastringanuova(i, strx, out le, out titolo, indietro);
                }
                // The +15 is the length of rel="nofollow">. The duration is the text of the first
                // such link after the title.
                str = str.Substring(str.IndexOf("rel=\"nofollow\">") + 15);
                string dur = str.Substring(0, str.IndexOf("<"));
                kk = dur.IndexOf(":");
                string min = dur.Substring(0, kk);
                string sec = dur.Substring(kk + 1, dur.Length - (kk + 1));
                titolo = titolo + "  DuRata --> " + min + ":" + sec;
                // Example: "3:25" gives (3 × 60 + 25) × 1000 = 205000 ms. A duration with an hour
                // part fails int.Parse in the catch, leaving le at 0.
                le = ((int.Parse(min) * 60) + int.Parse(sec)) * 1000;
            }
            catch { }
            // A failure after link was set still returns that link, with le at 0 and the title
            // possibly without its duration suffix.
            return link;
        }
        /// <summary>
        /// Walks the page through successive watch-link matches, adding to contaco while they keep
        /// being found. A failed Substring ends the walk through the catch, and the count so far is
        /// returned. cercamusica uses the result, capped at 20, as the range for a random pick.
        /// </summary>
        private int contamanipolavideo(string str)
        {
            int contaco = 0;
            try
            {
                int k = 1;
                while (k > 0)
                {
                    k = str.IndexOf("href=\"/watch?v");
                    str = str.Substring(k + 10, str.Length - (k + 10));
                    k = str.IndexOf("href=\"/watch?v");
                    str = str.Substring(k + 10, str.Length - (k + 10));
                    k = str.IndexOf("href=\"/watch?v");
                    str = str.Substring(k + 10, str.Length - (k + 10));
                    if (k > 0)
                    {
                        contaco++;
                    }
                }
            }
            catch (Exception)
            {
            }
            return contaco;
        }
        private void trovarisultati(string doc)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                string doc2 = doc;
                string strpre;
                string strplay;
                string strplay2;
                // When a playlist section exists, the longer of the part before "Risultati
                // playlist" and the part from "Visualizza playlist" on is kept, but only if it
                // holds more than two watch links. If "Risultati playlist" is missing, the
                // Substring throws and the outer catch leaves the panel unchanged.
                if (doc.IndexOf("Visualizza playlist") > 0)
                {
                    strpre = doc.Substring(0, doc.IndexOf("Risultati playlist"));
                    strplay = doc.Substring(doc.IndexOf("Visualizza playlist"));
                    if (strplay.Length < strpre.Length)
                    {
                        strplay = strpre;
                    }
                    else
                    {
                    }
                    strplay2 = strplay;
                    int cont = 0;
                    while (strplay.IndexOf("href=\"/watch?") >= 0)
                    {
                        strplay = strplay.Substring(strplay.IndexOf("href=\"/watch?") + 1);
                        cont++;
                    }
                    // With two links or fewer, the full page is used instead.
                    if (cont > 2)
                        doc = strplay2;
                }
                // Moves just inside the first watch link, so the first quote found in the loop
                // opens its href value.
                if (doc.IndexOf("href=\"/watch?") > 0)
                    doc = doc.Substring(doc.IndexOf("href=\"/watch?") + 1);

                while (doc.IndexOf("href=\"/watch?") >= 0)
                {
                    try
                    {
                        // l is the host plus the href path, and it identifies the result for
                        // duplicate checks.
                        doc = doc.Substring(doc.IndexOf("\"") + 1);
                        string l = "www.youtube.com" + doc.Substring(0, doc.IndexOf("\""));
                        string img = "";
                        // Looks for a thumbnail close to the link: a src attribute within 300
                        // characters, preferring a thumb attribute within 360. The +7 and +5 skip
                        // thumb=" and src=" to the values.
                        if (doc.IndexOf("src=") >= 0 && doc.IndexOf("src=") < 300)
                        {
                            if (doc.IndexOf("thumb=") > 0 && doc.IndexOf("thumb=") < 360)
                            {
                                img = doc.Substring(doc.IndexOf("thumb=") + 7);
                                img = img.Substring(0, img.IndexOf("\""));
                            }
                            else
                            {
                                img = doc.Substring(doc.IndexOf("src=") + 5);
                                img = img.Substring(0, img.IndexOf("\""));
                            }
                        }
                        // The title is the first title attribute after the link. A result without
                        // one throws and is skipped by the inner catch.
                        doc = doc.Substring(doc.IndexOf("title="));
                        doc = doc.Substring(doc.IndexOf("\"") + 1);
                        string titolo = doc.Substring(0, doc.IndexOf("\""));
                        bool continua = true;
                        int cont = 0;
                        string durata = "";
                        string doca = doc;
                        // If nothing was found near the link, a second try is made right after the
                        // title with tighter windows of 200 and 160 characters.
                        if (img == "")
                        {
                            if (doc.IndexOf("src=") >= 0 && doc.IndexOf("src=") < 200)
                            {
                                if (doc.IndexOf("thumb=") > 0 && doc.IndexOf("thumb=") < 160)
                                {
                                    img = doc.Substring(doc.IndexOf("thumb=") + 7);
                                    img = img.Substring(0, img.IndexOf("\""));
                                }
                                else
                                {
                                    img = doc.Substring(doc.IndexOf("src=") + 5);
                                    img = img.Substring(0, img.IndexOf("\""));
                                }
                            }
                        }
                        // Finds the duration: the text of the first span after the title whose
                        // part after ':' parses as an int. A failed parse is caught, and the next
                        // pass moves on to the following span because doca was advanced by one
                        // character.
                        while (continua)
                        {
                            try
                            {
                                cont++;
                                // At most about 100 attempts. If no span parses, durata keeps the
                                // last text read, or stays empty.
                                if (cont > 100)
                                {
                                    continua = false;
                                }
                                if (doca.IndexOf("span") > 0)
                                {
                                    durata = doca.Substring(doca.IndexOf("span"));
                                    doca = durata.Substring(1);
                                    durata = durata.Substring(durata.IndexOf(">") + 1);
                                    durata = durata.Substring(0, durata.IndexOf("<"));
                                    string seco = durata.Substring(durata.IndexOf(":") + 1);
                                    // The parse only validates the seconds part. Its value is not
                                    // kept.
                                    int nnseco = int.Parse(seco);
                                    continua = false;
                                }
                                else
                                { }
                            }
                            catch { }
                        }
                        continua = true;
                        // Skips later watch links that point to the same video (their URL contains
                        // l), so doc ends at the next different result and the outer loop starts
                        // there.
                        while (continua)
                        {
                            if (doc.IndexOf("href=\"/watch?") > 0)
                            {
                                doc = doc.Substring(doc.IndexOf("href=\"/watch?") + 1);
                                doca = doc;
                                doca = doc.Substring(doc.IndexOf("\"") + 1);
                                string verifica = "www.youtube.com" + doca.Substring(0, doca.IndexOf("\""));
                                if (verifica.IndexOf(l) < 0) continua = false;
                            }
                            else
                                continua = false;
                        }
                        // The branches differ only in layout: results with another link after them
                        // end with a newline, while the final result is appended without one, so
                        // the text has no trailing empty line.
                        if (doc.IndexOf("href=\"/watch?") >= 0)
                        {
                            titolo = titolo.Replace("!$!", "");
                            titolo = titolo.Replace("&quot", "");
                            titolo = titolo.Replace("<", "");
                            titolo = titolo.Replace(">", "");
                            titolo = trasf(titolo);
                            // Drops results already in the text (by link), results with duration
                            // "0:00", and, below, results whose whole title is one of the listed
                            // numbers 0.0 to 5.0.
                            if (sb.ToString().IndexOf(l) < 0 && durata != "0:00")
                            {
                                if (titolo != "5.0" && titolo != "4.5" && titolo != "4.0" && titolo != "3.0" && titolo != "3.5" && titolo != "2.5" &&
                                    titolo != "2.0" && titolo != "1.5" && titolo != "1.0" && titolo != "0.0")
                                {
                                    // The ?!? thumbnail part is written only for a found URL
                                    // shorter than 130 characters.
                                    if (img != "" && img.Length < 130)
                                    {
                                        sb.AppendLine(titolo + "  (" + durata + ")" +
                                            "         ?!? " + img + " ||| " + l + " (" + durata + ")");
                                    }
                                    else
                                        sb.AppendLine(titolo + "  (" + durata + ")" +
                                            "         ||| " + l + " (" + durata + ")");
                                }
                            }
                        }
                        else
                        {
                            titolo = titolo.Replace("!$!", "");
                            titolo = titolo.Replace("&quot", "");
                            titolo = titolo.Replace("<", "");
                            titolo = titolo.Replace(">", "");
                            titolo = trasf(titolo);
                            if (sb.ToString().IndexOf(l) < 0 && durata != "0:00")
                            {
                                if (titolo != "5.0" && titolo != "4.5" && titolo != "4.0" && titolo != "3.0" && titolo != "3.5" && titolo != "2.5" &&
                                    titolo != "2.0" && titolo != "1.5" && titolo != "1.0" && titolo != "0.0")
                                {
                                    if (img != "" && img.Length < 130)
                                    {
                                        sb.Append(titolo + "  (" + durata + ")" +
                                            "       ?!? " + img + " ||| " + l + " (" + durata + ")");
                                    }
                                    else
                                        sb.Append(titolo + "  (" + durata + ")" +
                                            "       ||| " + l + " (" + durata + ")");
                                }
                            }
                        }
                    }
                    catch { }
                }
                // Replaces the panel's text in one step. leggilplaylistetrasforma2 runs on that
                // text, and the thumbnail loop reads whatever the box holds after the call.
                mio2.pannellotubo.textBox1.Text = sb.ToString();
                mio2.pannellotubo.leggilplaylistetrasforma2();
                int te = 0;
                // te counts every line, including those without a thumbnail, so line n always maps
                // to picture box n+1. Lines after the twentieth get no image.
                foreach (string lt in mio2.pannellotubo.textBox1.Lines)
                {
                    string rx = lt;
                    if (rx.IndexOf("?!?") >= 0)
                    {
                        // The +4 skips "?!? ". The URL runs up to the next space, the one before
                        // "|||".
                        rx = rx.Substring(rx.IndexOf("?!?") + 4);
                        rx = rx.Substring(0, rx.IndexOf(" "));
                        rx = rx.Trim();
                        switch (te)
                        {
                            case 0:
                                scarica(rx, mio2.pannellotubo.pictureBox1);
                                break;
                            case 1:
                                scarica(rx, mio2.pannellotubo.pictureBox2);
                                break;
                            case 2:
                                scarica(rx, mio2.pannellotubo.pictureBox3);
                                break;
                            case 3:
                                scarica(rx, mio2.pannellotubo.pictureBox4);
                                break;
                            case 4:
                                scarica(rx, mio2.pannellotubo.pictureBox5);
                                break;
                            case 5:
                                scarica(rx, mio2.pannellotubo.pictureBox6);
                                break;
                            case 6:
                                scarica(rx, mio2.pannellotubo.pictureBox7);
                                break;
                            case 7:
                                scarica(rx, mio2.pannellotubo.pictureBox8);
                                break;
                            case 8:
                                scarica(rx, mio2.pannellotubo.pictureBox9);
                                break;
                            case 9:
                                scarica(rx, mio2.pannellotubo.pictureBox10);
                                break;
                            case 10:
                                scarica(rx, mio2.pannellotubo.pictureBox11);
                                break;
                            case 11:
                                scarica(rx, mio2.pannellotubo.pictureBox12);
                                break;
                            case 12:
                                scarica(rx, mio2.pannellotubo.pictureBox13);
                                break;
                            case 13:
                                scarica(rx, mio2.pannellotubo.pictureBox14);
                                break;
                            case 14:
                                scarica(rx, mio2.pannellotubo.pictureBox15);
                                break;
                            case 15:
                                scarica(rx, mio2.pannellotubo.pictureBox16);
                                break;
                            case 16:
                                scarica(rx, mio2.pannellotubo.pictureBox17);
                                break;
                            case 17:
                                scarica(rx, mio2.pannellotubo.pictureBox18);
                                break;
                            case 18:
                                scarica(rx, mio2.pannellotubo.pictureBox19);
                                break;
                            case 19:
                                scarica(rx, mio2.pannellotubo.pictureBox20);
                                break;
                        }
                    }
                    te++;
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch
            {
            }
        }
        /// <summary>
        /// Downloads an image into the Prev folder under Program.pr with a fresh name and shows it
        /// in p. The extension is the text after the URL's last dot. The first unused name tmp0,
        /// tmp1, … is chosen: if tmp0.jpg and tmp1.jpg exist, the file becomes tmp2.jpg. A bad URL
        /// or a failed download is swallowed, and the picture box keeps its previous image.
        /// </summary>
        public void scarica(string ricerca, PictureBox p)
        {
            try
            {
                Uri l = new Uri(ricerca);
                WebClient wc = new WebClient();
                // A URL without a dot yields the whole URL as the extension, so the path is
                // invalid and the catch returns quietly.
                string est = ricerca.Substring(ricerca.LastIndexOf(".") + 1);
                if (!Directory.Exists(Program.pr + "\\Prev"))
                {
                    Directory.CreateDirectory(Program.pr + "\\Prev");
                }
                string pr = "tmp";
                int i = 0;
                while (File.Exists(Program.pr + "\\Prev\\" + pr + i.ToString() + "." + est))
                {
                    i++;
                }
                string file = Program.pr + "\\Prev\\" + pr + i.ToString() + "." + est;
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
                wc.DownloadFile(l, file);
                // Image.FromFile keeps the file open while the image is alive, so files shown
                // earlier cannot be overwritten. This loop always writes a new name.
                p.Image = Image.FromFile(file);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds a result-page URL from mio2.opzrice and page number mio2.pg, downloads it with up
        /// to three attempts, and hands the page to trovarisultati. Option 0 searches mio2.textBox4
        /// with spaces turned into '+'. Options 1 to 14 open fixed category pages. Page 1 uses the
        /// plain address, and later pages add a p= parameter.
        /// </summary>
        public void trovarisultatitubo()
        {
            try
            {
                string musicsearchstring = mio2.textBox4.Text;
                // For example, "red hot" becomes "red+hot". No other characters are escaped.
                musicsearchstring = musicsearchstring.Replace(" ", "+");
                string url = "";
                int pag = mio2.pg;
                // opzrice values outside 0 to 14 leave url empty. Every attempt then fails, and
                // trovarisultati receives an empty page.
                if (mio2.opzrice == 0)
                {
                    if (pag == 1)
                        url = "http://it.youtube.com/results?search_query=" + musicsearchstring + "&search_type=&aq=f";
                    else
                        url = "http://it.youtube.com/results?search_query=" + musicsearchstring + "&page=" + pag.ToString();

                }
                else
                    if (mio2.opzrice == 1)
                    {
                        if (pag == 1)
                            url = "http://www.youtube.com/charts";
                        else
                            url = "http://www.youtube.com/charts/videos_views?t=t&p=" + pag.ToString();
                    }
                    else
                        if (mio2.opzrice == 2)
                        {
                            if (pag == 1)
                                url = "http://www.youtube.com/sports";
                            else
                                url = "http://www.youtube.com/sports?s=mp&t=t&c=17&cr=IT&p=" + pag.ToString();
                        }
                        else
                            if (mio2.opzrice == 3)
                            {
                                if (pag == 1)
                                    url = "http://www.youtube.com/comedy";
                                else
                                    url = "http://www.youtube.com/comedy?s=mp&t=t&c=23&cr=IT&p=" + pag.ToString();
                            }
                            else
                                if (mio2.opzrice == 4)
                                {
                                    if (pag == 1)
                                        url = "http://www.youtube.com/videos?c=2";
                                    else
                                        url = "http://www.youtube.com/videos?s=mp&t=t&c=2&cr=IT&p=" + pag.ToString();
                                }
                                else
                                    if (mio2.opzrice == 5)
                                    {
                                        if (pag == 1)
                                            url = "http://www.youtube.com/education";
                                        else
                                            url = "http://www.youtube.com/education?s=mp&t=t&c=27&cr=IT&p=" + pag.ToString();
                                    }
                                    else
                                        if (mio2.opzrice == 6)
                                        {
                                            if (pag == 1)
                                                url = "http://www.youtube.com/videos?c=24";
                                            else
                                                url = "http://www.youtube.com/videos?s=mp&t=t&c=24&cr=IT&p=" + pag.ToString();
                                        }
                                        else
                                            if (mio2.opzrice == 7)
                                            {
                                                if (pag == 1)
                                                    url = "http://www.youtube.com/videos?c=1";
                                                else
                                                    url = "http://www.youtube.com/videos?s=mp&t=t&c=1&cr=IT&p=" + pag.ToString();
                                            }
                                            else
                                                if (mio2.opzrice == 8)
                                                {
                                                    if (pag == 1)
                                                        url = "http://www.youtube.com/gaming";
                                                    else
                                                        url = "http://www.youtube.com/gaming?s=mp&t=t&c=20&cr=IT&p=" + pag.ToString();
                                                }
                                                else
                                                    if (mio2.opzrice == 9)
                                                    {
                                                        if (pag == 1)
                                                            url = "http://www.youtube.com/videos?c=26";
                                                        else
                                                            url = "http://www.youtube.com/videos?s=mp&t=t&c=26&cr=IT&p=" + pag.ToString();
                                                    }
                                                    else
                                                        if (mio2.opzrice == 10)
                                                        {
                                                            if (pag == 1)
                                                                url = "http://www.youtube.com/videos?c=28";
                                                            else
                                                                url = "http://www.youtube.com/videos?s=mp&t=t&c=28&cr=IT&p=" + pag.ToString();
                                                        }
                                                        else
                                                            if (mio2.opzrice == 11)
                                                            {
                                                                if (pag == 1)
                                                                    url = "http://www.youtube.com/news";
                                                                else
                                                                    url = "http://www.youtube.com/news?s=mp&t=t&c=25&cr=IT&p=" + pag.ToString();
                                                            }
                                                            else
                                                                if (mio2.opzrice == 12)
                                                                {
                                                                    if (pag == 1)
                                                                        url = "http://www.youtube.com/videos?c=15";
                                                                    else
                                                                        url = "http://www.youtube.com/videos?s=mp&t=t&c=15&cr=IT&p=" + pag.ToString();
                                                                }
                                                                else
                                                                    if (mio2.opzrice == 13)
                                                                    {
                                                                        if (pag == 1)
                                                                            url = "http://www.youtube.com/videos?c=19";
                                                                        else
                                                                            url = "http://www.youtube.com/videos?s=mp&t=t&c=19&cr=IT&p=" + pag.ToString();
                                                                    }
                                                                    else
                                                                        if (mio2.opzrice == 14)
                                                                        {
                                                                            if (pag == 1)
                                                                                url = "http://www.youtube.com/videos?c=22";
                                                                            else
                                                                                url = "http://www.youtube.com/videos?s=mp&t=t&c=22&cr=IT&p=" + pag.ToString();
                                                                        }
                // content starts empty so the loop runs at least once.
                string content = "";
                int intento = 0;
                // A page under 100 characters counts as a failure and is fetched again, up to
                // three attempts. Each failed request is swallowed.
                while (content.Length < 100 && intento < 3)
                {
                    intento++;
                    try
                    {
                        WebRequest wreq = WebRequest.Create(url);
                        WebResponse myWebResponse = wreq.GetResponse();
                        Stream objStream = myWebResponse.GetResponseStream();
                        StreamReader myStreamReader = new StreamReader(objStream);
                        content = myStreamReader.ReadToEnd();
                        myStreamReader.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                // Even after three failures this is called with the short or empty text, which
                // clears the result box.
                trovarisultati(content);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Shows mio2.panel1 and widens it 12 pixels every 10 ms until it is at least as wide as
        /// the form, so it may overshoot by up to 11 pixels. For example, a 1200-pixel form needs
        /// 100 steps, at least a second. It then prepares pannellotubo and runs the search
        /// synchronously through trovarisultatitubo.
        /// </summary>
        public void preparaschermo()
        {
            try
            {
                mio2.panel1.Visible = true;
                // The Sleep blocks the calling thread for the whole animation.
                for (; mio2.panel1.Size.Width < mio2.Size.Width; )
                {
                    mio2.panel1.Size = new System.Drawing.Size((mio2.panel1.Size.Width + 12), mio2.panel1.Size.Height);
                    Thread.Sleep(10);
                }
                mio2.pannellotubo.setta();
                mio2.pannellotubo.Visible = true;
                trovarisultatitubo();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Resolves one or more requests to a watch page and plays each one. A request is either
        /// the typed text in textBox4 or the selected entries of pannellotubo. Free text is
        /// searched and a result is picked, while a result line already carries its link after
        /// "|||". Each watch page is read for a stream address. Each request has its own try, so
        /// one failure does not stop the others.
        /// </summary>
        public void cercamusica()
        {
            try
            {
                // Seeded from the clock ticks. It chooses the result page and index for free-text
                // searches.
                Random casuale = new Random((int)DateTime.Now.Ticks);
                List<string> valori = new List<string>();
                string val = "";
                // tubnormale selects the typed search. Otherwise the requests come from the result
                // panel.
                if (mio2.tubnormale)
                {
                    if (!string.IsNullOrEmpty(mio2.textBox4.Text))
                    {
                        // Without checkBox5, " !$!" is appended. The marker later forces page 1
                        // and the first result instead of a random pick.
                        if (mio2.checkBox5.Checked)
                            val = mio2.textBox4.Text;
                        else
                            val = mio2.textBox4.Text + " !$!";

                    }
                    valori.Add(val);
                }
                else
                {
                    // Each selected item is matched against every line of textBox1, and every line
                    // containing it is queued, so a short item can queue several lines.
                    foreach (string s2 in mio2.pannellotubo.listBox1.SelectedItems)
                    {
                        foreach (string s3 in mio2.pannellotubo.textBox1.Lines)
                        {
                            if (s3.IndexOf(s2) >= 0)
                            {
                                val = s3;
                                valori.Add(val);
                            }
                        }
                    }
                }
                foreach (string s in valori)
                {
                    val = s;
                    try
                    {

                        string nn = "";
                        // An empty text box queues "", which is skipped here.
                        if (val != "" && val != Environment.NewLine)
                        {
                            Stream objStream = null;
                            string ricerca = val;
                            string final = "";
                            // A line without "|||" is a search phrase, not a result line from
                            // trovarisultati.
                            if (ricerca.IndexOf("|||") < 0)
                            {
                                int scelta;
                                // The marker must come after some text (index above 0). The text
                                // before it is the phrase.
                                if (ricerca.IndexOf("!$!") > 0)
                                {
                                    scelta = 1;
                                    ricerca = ricerca.Substring(0, ricerca.IndexOf("!$!"));
                                }
                                else
                                {
                                    scelta = 0;
                                }
                                ricerca = ricerca.Replace(" ", "+");
                                int pag = 1;
                                // Random page 1 to 3 for an unmarked search.
                                if (scelta == 0)
                                    pag = casuale.Next(3) + 1;
                                string url = "";
                                if (pag == 1)
                                    url = "http://it.youtube.com/results?search_query=" + ricerca + "&search_type=&aq=f";
                                else
                                    url = "http://it.youtube.com/results?search_query=" + ricerca + "&page=" + pag.ToString();

                                WebRequest wreq = WebRequest.Create(url);
                                WebResponse myWebResponse = wreq.GetResponse();
                                objStream = myWebResponse.GetResponseStream();
                                StreamReader myStreamReader = new StreamReader(objStream);
                                string content = myStreamReader.ReadToEnd();
                                myStreamReader.Close();
                                objStream.Close();
                                int des = contamanipolavideo(content);
                                if (des > 20) des = 20;
                                int i = 0;
                                // Random.Next(des) returns a value from 0 to des-1, and 0 when des
                                // is 0. For example, with 35 links counted, des is capped at 20
                                // and i falls between 0 and 19.
                                if (scelta == 0)
                                    i = casuale.Next(des);
                                int le;
                                // nn receives the title here, but it is overwritten once the watch
                                // page is read.
                                final = trovastringaricercavideo(i, content, out le, out nn);
                            }
                            else
                            {
                                string lixl = ricerca.Substring(ricerca.IndexOf("|||") + 3);
                                string durfinal = lixl.Substring(lixl.LastIndexOf("("));
                                lixl = lixl.Substring(0, lixl.IndexOf("("));
                                lixl = lixl.Replace(" ", "");
                                // An address that already contains http is used as it is.
                                if (lixl.IndexOf("http") < 0)
                                    final = "http://" + lixl.Replace(" ", "");
                                else
                                    final = lixl;
                            }
                            // Both paths meet here with final as the watch-page URL. A request
                            // with no usable URL throws into the per-request catch.
                            WebRequest wreq2 = WebRequest.Create(final);
                            WebResponse myWebResponse2 = wreq2.GetResponse();
                            objStream = myWebResponse2.GetResponseStream();
                            StreamReader myStreamReader2 = new StreamReader(objStream);
                            string tutto = myStreamReader2.ReadToEnd();
                            myStreamReader2.Close();
                            objStream.Close();
                            // nn is the first content attribute's value (the +9 skips content=").
                            // Spaces become underscores, the listed accented vowels become plain
                            // letters, and most punctuation is removed.
                            nn = tutto.Substring(tutto.IndexOf("content=") + 9);
                            nn = nn.Substring(0, nn.IndexOf("\""));
                            nn = nn.Replace("&amp;", "");
                            nn = nn.Replace("quot;", "");
                            nn = nn.Replace(":", "");
                            nn = nn.Replace("-", "");
                            nn = nn.Replace(".", "");
                            nn = nn.Replace("/", "");
                            nn = nn.Replace("\\", "");
                            nn = nn.Replace(" ", "_");
                            nn = nn.Replace("è", "e");
                            nn = nn.Replace("é", "e");
                            nn = nn.Replace("ì", "i");
                            nn = nn.Replace("ò", "o");
                            nn = nn.Replace("à", "a");
                            nn = nn.Replace("ù", "u");
                            nn = nn.Replace("+", "");
                            nn = nn.Replace("*", "");
                            nn = nn.Replace(";", "");
                            nn = nn.Replace(")", "");
                            nn = nn.Replace("(", "");
                            nn = nn.Replace("'", "");
                            nn = nn.Replace("-", "");
                            nn = nn.Replace("?", "");
                            nn = nn.Replace("^", "");
                            // Locates the stream address: past the first "lscache", back to 14
                            // characters before the next "lscache", then from the next "http" to
                            // the closing quote. A page without these markers throws and skips
                            // this request.
                            tutto = tutto.Substring(tutto.IndexOf("lscache") + 4);
                            tutto = tutto.Substring(tutto.IndexOf("lscache") - 14);
                            tutto = tutto.Substring(tutto.IndexOf("http"));

                            tutto = tutto.Substring(0, tutto.IndexOf("\""));
                            // With radioButton3, the candidate list is cut at its last "%7C" (an
                            // encoded '|'), and the last http-separated piece that contains
                            // lscache is kept.
                            if (mio2.radioButton3.Checked)
                            {
                                // Dropping the first character makes each following search find
                                // the next "http" instead of the current one.
                                tutto = tutto.Substring(1);
                                tutto = tutto.Substring(0, tutto.LastIndexOf("%7C"));
                                string tu = tutto;
                                string tf = tutto;
                                // Each pass moves one character past an "http", so every piece
                                // starts with "ttp". The "h" added at 1738 restores the prefix.
                                while (tutto.IndexOf("http") >= 0)
                                {
                                    tutto = tutto.Substring(tutto.IndexOf("http") + 1);
                                    if (tutto.IndexOf("http") >= 0)
                                    {
                                        tu = tutto.Substring(0, tutto.IndexOf("http"));
                                        if (tu.IndexOf("lscache") > 0)
                                        {
                                            tf = tu;
                                        }
                                    }
                                    else
                                    {
                                        if (tutto.IndexOf("lscache") >= 0)
                                        {
                                            tf = tutto;
                                        }
                                    }
                                }
                                // tf still holds the untrimmed string when no piece contains
                                // lscache. The text after its last '%' is then cut off.
                                tutto = "h" + tf;
                                tutto = tutto.Substring(0, tutto.LastIndexOf("%"));
                            }
                            else
                            {
                                // Otherwise only the first address is used, up to the next "http".
                                // The two cuts below remove everything from the last '%' twice.
                                tutto = tutto.Substring(1);
                                if (tutto.IndexOf("http") >= 0)
                                {
                                    tutto = tutto.Substring(0, tutto.IndexOf("http"));
                                }
                                tutto = "h" + tutto;
                                tutto = tutto.Substring(0, tutto.LastIndexOf("%"));
                                tutto = tutto.Substring(0, tutto.LastIndexOf("%"));

                            }
                            // Decodes only the escapes needed for a usable URL: slash, colon,
                            // question mark, equals and ampersand. The double-encoded comma %252C
                            // becomes ','.
                            tutto = tutto.Replace("%2F", "/");
                            tutto = tutto.Replace("%3A", ":");
                            tutto = tutto.Replace("%3F", "?");
                            tutto = tutto.Replace("%3D", "=");
                            tutto = tutto.Replace("%26", "&");
                            tutto = tutto.Replace("%252C", ",");
                            tutto = tutto.Replace(" ", "");
                            // radioButton1 plays inside the application and passes the watch page
                            // final, not the extracted stream address.
                            if (mio2.radioButton1.Checked)
                            {
                                // With both flags set on the main form, the extra viewer TVwebprov
                                // is used and usatomultipli is set.
                                if (mio2.mio.aspettasionoperpartirefilm && mio2.mio.multipliwebtv)
                                {
                                    mio2.mio.TVwebprov.guarda(final);
                                    mio2.mio.TVwebprov.mostra();
                                    mio2.mio.usatomultipli = true;
                                }
                                else
                                {
                                    mio2.mio.TVweb.guarda(final);
                                    mio2.mio.TVweb.mostra();
                                }
                            }
                            else
                            {
                                // Otherwise the program at mio2.mio.vlc is started with the
                                // decoded stream address in quotes. "-f" is put in front when
                                // checkBox1 is checked.
                                if (mio2.mio.checkBox1.Checked)
                                    Process.Start(mio2.mio.vlc, "-f \"" + tutto + "\"");
                                else
                                    Process.Start(mio2.mio.vlc, "\"" + tutto + "\"");



                            }
                        }
                    }
                    catch (Exception)
                    {


                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Cleans scraped text with a fixed list of replacements, applied in order. Listed numeric
        /// entities are dropped or mapped as written, line and paragraph tags become "° ", and
        /// closing &lt;/a&gt; becomes a space. Tabs, carriage returns, newlines and the literal
        /// two-character sequences "/t", "/r" and "/n" are removed.
        /// </summary>
        private string trasf(string nnome)
        {
            nnome = nnome.Replace("&#8211;", "");
            nnome = nnome.Replace("&#8220;", "");

            nnome = nnome.Replace("&#8230;", "");
            nnome = nnome.Replace("&#220;", "");
            nnome = nnome.Replace("&#8212;", "");

            nnome = nnome.Replace("&#8221;", "");

            nnome = nnome.Replace("&#8217;", "'");

            nnome = nnome.Replace("&#8222;", "");

            nnome = nnome.Replace("&#038;", "");
            nnome = nnome.Replace("&#039;", "'");

            nnome = nnome.Replace("&#215;", "X");

            nnome = nnome.Replace("&#232;", "è");
            nnome = nnome.Replace("&#250;", "u");
            nnome = nnome.Replace("&#224;", "à");
            nnome = nnome.Replace("&#236;", "ì");

            nnome = nnome.Replace("&#176;", "X");

            // "&#39;" must be replaced before the bare "&#39" on the next line. Otherwise its ';'
            // would be left behind.
            nnome = nnome.Replace("&#39;", "'");

            nnome = nnome.Replace("&#39", "");

            nnome = nnome.Replace("&#160;", "");

            nnome = nnome.Replace("\r", "");
            nnome = nnome.Replace("/t", "");
            nnome = nnome.Replace("\t", "");
            nnome = nnome.Replace("->", "");
            nnome = nnome.Replace("<-", "");
            nnome = nnome.Replace("--", "");
            // Each pair of spaces is removed once, not collapsed, so "a  b" becomes "ab" and "a
            // b" becomes "a b".
            nnome = nnome.Replace("  ", "");
            nnome = nnome.Replace("</a>", " ");
            nnome = nnome.Replace("</h3>", "");
            nnome = nnome.Replace("</p>", ",");
            nnome = nnome.Replace("<p>", "° ");
            nnome = nnome.Replace("<br/>", "° ");
            nnome = nnome.Replace("<br>", "° ");
            nnome = nnome.Replace("<br />", "° ");
            nnome = nnome.Replace("<div class=\"liveViewers\">", "");
            nnome = nnome.Replace("&nbsp;", "");
            nnome = nnome.Replace("&bull;", "");
            nnome = nnome.Replace("&quot;", "");
            // "&amp;" goes first, then any remaining "amp;", so a double-escaped "&amp;amp;"
            // leaves nothing.
            nnome = nnome.Replace("&amp;", "");
            nnome = nnome.Replace("amp;", "");
            nnome = nnome.Replace("\n", "");
            // Runs after the tag replacements, so the "/" of tags like "</p>" has already been
            // consumed.
            nnome = nnome.Replace("/r", "");
            nnome = nnome.Replace("/n", "");
            nnome = nnome.Replace("gggg", "");

            return nnome;
        }

        /// <summary>
        /// Reads a channel page and, when it has a description META tag, adds a block to
        /// mio2.listBox2: a "*** name ***" header, three quoted values, and a blank line. The
        /// values are the description's CONTENT, the next CONTENT, and the next lowercase content
        /// attribute, each cleaned by trasf. Matching is case-sensitive, so "CONTENT" and "content"
        /// are searched separately. Only the ManageCanali form is used.
        /// </summary>
        public void vailinkjustin(string urlw, string nomecanale)
        {
            try
            {
                // Progress is shown only in the single-channel mode started by
                // faipartireprogrammazionejustin. Bulk runs step the bar themselves.
                if (solojustin)
                {
                    mio2.progressBar2.PerformStep();
                }
                Stream objStream = null;
                WebRequest wreq = WebRequest.Create(urlw);
                WebResponse myWebResponse = wreq.GetResponse();
                objStream = myWebResponse.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(objStream, Encoding.UTF8);
                string content = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                objStream.Close();
                // Without the description tag nothing is added in bulk mode, so such a channel
                // simply leaves no block.
                if (content.IndexOf("<META NAME=\"description") >= 0)
                {
                    content = content.Substring(content.IndexOf("<META NAME=\"description"));
                    content = content.Substring(content.IndexOf("CONTENT"));
                    content = content.Substring(content.IndexOf("\"") + 1);
                    String s1 = content.Substring(0, content.IndexOf("\""));
                    s1 = trasf(s1);
                    // Continues from the first value, so the second CONTENT found is the next
                    // tag's.
                    content = content.Substring(content.IndexOf("CONTENT"));
                    content = content.Substring(content.IndexOf("\"") + 1);
                    String s2 = content.Substring(0, content.IndexOf("\""));
                    s2 = trasf(s2);
                    String s3 = "";
                    // The third value is optional. If it is missing, an empty line is added in its
                    // place.
                    if (content.IndexOf("content") >= 0)
                    {
                        content = content.Substring(content.IndexOf("content"));
                        content = content.Substring(content.IndexOf("\"") + 1);
                        s3 = content.Substring(0, content.IndexOf("\""));
                        s3 = trasf(s3);
                    }
                    // These lines are appended without clearing the list, after whatever the
                    // previous scraper left there.
                    mio2.listBox2.Items.Add("*** " + nomecanale + " ***");
                    mio2.listBox2.Items.Add(s1);
                    mio2.listBox2.Items.Add(s2);
                    mio2.listBox2.Items.Add(s3);
                    mio2.listBox2.Items.Add("");
                }
                else
                {
                    // In single-channel mode a page without a description adds a header and the
                    // fixed "Canale Rimosso da Justin" notice.
                    if (solojustin)
                    {
                        mio2.listBox2.Items.Add("*** " + nomecanale + " ***");
                        mio2.listBox2.Items.Add("Canale Rimosso da Justin");
                        mio2.listBox2.Items.Add("");
                    }
                }
                if (solojustin)
                {
                    mio2.progressBar2.Value = mio2.progressBar2.Maximum;
                }
            }
            catch { }
        }
        /// <summary>
        /// Switches this instance to single-channel mode permanently, then reads the channel's
        /// address and name from mio2.urlpal and mio2.canaleguardare. Those must be set before the
        /// call.
        /// </summary>
        public void faipartireprogrammazionejustin()
        {
            solojustin = true;
            vailinkjustin(mio2.urlpal, mio2.canaleguardare);
        }
        /// <summary>
        /// Fills the ManageCanali schedule view for a fixed list of 28 channels and then for each
        /// extra channel in nuovicanali.txt whose link contains justin.tv. The file is read first
        /// only to count those links, so progressBar2.Maximum can be set to 28 plus that count.
        /// Each fixed channel is handled by setting mio2.urlpal and canaleguardare and calling the
        /// matching scraper. Each file channel is then passed to vailinkjustin.
        /// </summary>
        public void vaiemostraprogrammitv()
        {
            string canali = "";
            int contacanali = 0;
            try
            {
                // The file holds pairs of lines: a name line such as "3) Name" and a link line. A
                // missing file leaves contacanali at 0, and the fixed channels still run.
                StreamReader sr = new StreamReader(Program.pr + "\\nuovicanali.txt");
                string s = sr.ReadToEnd();
                sr.Close();
                canali = s;
                while (s.IndexOf(Environment.NewLine) >= 0)
                {
                    // The name is the text two characters after the first ')', so "3) Rai" gives
                    // "Rai".
                    string nomecanale = s.Substring(0, s.IndexOf(Environment.NewLine));
                    nomecanale = nomecanale.Substring(nomecanale.IndexOf(")") + 2);
                    // The +2 assumes a two-character line break, which holds where
                    // Environment.NewLine is CR LF. A final link line without a trailing break
                    // throws and stops counting at that point.
                    s = s.Substring(s.IndexOf(Environment.NewLine) + 2);
                    string link = s.Substring(0, s.IndexOf(Environment.NewLine));
                    // Only links containing justin.tv are counted. Other pairs are skipped.
                    if (link.IndexOf("justin.tv") >= 0)
                    {
                        link = link.Substring(link.IndexOf("justin.tv"));
                        link = "http://" + link;
                        contacanali++;
                    }
                    s = s.Substring(s.IndexOf(Environment.NewLine) + 2);
                }
            }
            catch { }
            try
            {
                // Indexes 28 and up match no case and only step the bar. The file channels are
                // handled after the loop.
                int fin = 28 + contacanali;
                mio2.progressBar2.Maximum = fin;
                for (int i = 0; i < fin; i++)
                {
                    // Each fixed case sets the channel address and label first, because vaitutti
                    // reads mio2.urlpal. Cases 23 to 25 call scrapers that build their own
                    // addresses, so the urlpal set there is not used by them.
                    switch (i)
                    {
                        case 0:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raiuno/";
                                mio2.canaleguardare = "Rai 1";
                                vaitutti();
                            }
                            break;
                        case 1:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raidue/";
                                mio2.canaleguardare = "Rai 2";
                                vaitutti();
                            }
                            break;
                        case 2:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raitre/";
                                mio2.canaleguardare = "Rai 3";
                                vaitutti();
                            }
                            break;
                        case 3:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/rete4/";
                                mio2.canaleguardare = "Rete 4";
                                vaitutti();
                            }
                            break;
                        case 4:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/canale5/";
                                mio2.canaleguardare = "Canale 5";
                                vaitutti();
                            }
                            break;
                        case 5:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/italia1/";
                                mio2.canaleguardare = "Italia 1";
                                vaitutti();
                            }
                            break;
                        case 6:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raisatcinema/";
                                mio2.canaleguardare = "Rai Cinema";
                                vaitutti();
                            }
                            break;
                        case 7:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/cielo/";
                                mio2.canaleguardare = "Cielo";
                                vaitutti();
                            }
                            break;
                        case 8:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/rai4/";
                                mio2.canaleguardare = "Rai 4";
                                vaitutti();
                            }
                            break;
                        case 9:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raisatpremium/";
                                mio2.canaleguardare = "RaiSat Premium";
                                vaitutti();
                            }
                            break;
                        case 10:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raisatextra/";
                                mio2.canaleguardare = "Rai Sat Extra";
                                vaitutti();
                            }
                            break;
                        case 11:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raisatyoyo/";
                                mio2.canaleguardare = "Rai Sat YoYo";
                                vaitutti();
                            }
                            break;
                        case 12:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raigulp/";
                                mio2.canaleguardare = "Rai Gulp";
                                vaitutti();
                            }
                            break;
                        case 13:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raisport1/";
                                mio2.canaleguardare = "Rai Sport";
                                vaitutti();
                            }
                            break;
                        case 14:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/eurosport/";
                                mio2.canaleguardare = "Euro Sport";
                                vaitutti();
                            }
                            break;
                        case 15:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/sportitalia/";
                                mio2.canaleguardare = "Sport Italia";
                                vaitutti();
                            }
                            break;
                        case 16:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raiscuola/";
                                mio2.canaleguardare = "Rai Scuola";
                                vaitutti();
                            }
                            break;
                        case 17:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/raistoria/";
                                mio2.canaleguardare = "Rai Storia";
                                vaitutti();
                            }
                            break;
                        case 18:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/la7/";
                                mio2.canaleguardare = "La 7";
                                vaitutti();
                            }
                            break;
                        case 19:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/7gold/";
                                mio2.canaleguardare = "7 Gold";
                                vaitutti();
                            }
                            break;
                        case 20:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/deejaytv/";
                                mio2.canaleguardare = "Deejay TV";
                                vaitutti();
                            }
                            break;
                        case 21:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/odeon/";
                                mio2.canaleguardare = "Odeon TV";
                                vaitutti();
                            }
                            break;
                        case 22:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/sat2000/";
                                mio2.canaleguardare = "TV 2000";
                                vaitutti();
                            }
                            break;
                        case 23:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/rainews24/";
                                mio2.canaleguardare = "Primo Canale";
                                vaiprimocanale();
                            }
                            break;
                        case 24:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/rainews24/";
                                mio2.canaleguardare = "ReteSole";
                                vairetesoleumbria();
                            }
                            break;
                        case 25:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/rainews24/";
                                mio2.canaleguardare = "Rete Sole Roma";
                                vairetesoleroma();
                            }
                            break;
                        case 26:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/rainews24/";
                                mio2.canaleguardare = "Rai News 24";
                                vaitutti();
                            }
                            break;
                        case 27:
                            {
                                mio2.urlpal = "http://www.mymovies.it/tv/la5/";
                                mio2.canaleguardare = "La 5";
                                vaitutti();
                            }
                            break;
                    }
                    // One step per index, on top of any steps the scraper made. progressBar2 stops
                    // at Maximum, so extra steps have no effect.
                    mio2.progressBar2.PerformStep();
                }
                try
                {
                    string s = canali;
                    while (s.IndexOf(Environment.NewLine) >= 0)
                    {
                        string nomecanale = s.Substring(0, s.IndexOf(Environment.NewLine));
                        nomecanale = nomecanale.Substring(nomecanale.IndexOf(")") + 2);
                        s = s.Substring(s.IndexOf(Environment.NewLine) + 2);
                        string link = s.Substring(0, s.IndexOf(Environment.NewLine));
                        if (link.IndexOf("justin.tv") >= 0)
                        {
                            link = link.Substring(link.IndexOf("justin.tv"));
                            link = "http://" + link;
                            // vailinkjustin appends a block only when the page has a description,
                            // since bulk mode leaves solojustin false.
                            vailinkjustin(link, nomecanale);
                            mio2.progressBar2.PerformStep();
                        }
                        s = s.Substring(s.IndexOf(Environment.NewLine) + 2);
                    }
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Lists the sports channel's guide into mio.listBox2. It uses only the RecTv form, so a
        /// ManageCanali instance fails on the null mio and stops in the catch. Each G1 cell holds
        /// "time - value" and the following G2 cell the title, and each row becomes "time - value :
        /// title".
        /// </summary>
        public void vaisport()
        {
            try
            {

                Stream objStream = null;
                WebRequest wreq = WebRequest.Create("http://www.sportitalia.com/guidatv.aspx");
                WebResponse myWebResponse = wreq.GetResponse();
                objStream = myWebResponse.GetResponseStream();
                StreamReader myStreamReader = new StreamReader(objStream, Encoding.UTF8);
                string content = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                objStream.Close();
                mio.listBox2.Items.Clear();
                // The page is consumed from the front, one G1 cell per pass, and the loop stops
                // when none remains.
                while (content.IndexOf("<td class='G1'>") >= 0)
                {
                    content = content.Substring(content.IndexOf("<td class='G1'>") + 2);
                    content = content.Substring(content.IndexOf(">") + 1);
                    // The text before the first '-' is the time and the text up to the next tag is
                    // the second value. Spaces are stripped from both.
                    string ora = content.Substring(0, content.IndexOf("-"));
                    ora = ora.Replace(" ", "");

                    content = content.Substring(content.IndexOf("-") + 1);
                    string prog = content.Substring(0, content.IndexOf("<"));
                    prog = prog.Replace(" ", "");

                    // The title is the first text after the next G2 cell's '>'. Any missing marker
                    // throws and ends the listing with the rows already added.
                    content = content.Substring(content.IndexOf("<td class='G2'>") + 2);
                    content = content.Substring(content.IndexOf(">") + 1);
                    string titolo = content.Substring(0, content.IndexOf("<"));
                    // A run of five spaces splits the title. The rest has every pair of spaces
                    // removed and is joined with one space. For example, "Calcio     Serie A"
                    // gives crcr " Serie A" (two pairs removed, one space left), so the result is
                    // "Calcio" plus a space plus " Serie A".
                    if (titolo.IndexOf("     ") >= 0)
                    {
                        string crcr = titolo.Substring(titolo.IndexOf("     "));
                        crcr = crcr.Replace("  ", "");
                        titolo = titolo.Substring(0, titolo.IndexOf("     ")) + " " + crcr;
                    }
                    // Same "start - end : title" shape as the other scrapers, so trovaora can read
                    // it.
                    mio.listBox2.Items.Add(ora + " - " + prog + " : " + titolo);
                }
                // Always runs, because this guide has no day choice.
                mio.trovaora();
            }
            catch { }
        }
    }

}
