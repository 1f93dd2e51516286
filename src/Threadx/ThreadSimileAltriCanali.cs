/*
 * Downloads daily TV schedule pages over HTTP, cuts programme start times and titles out of the
 * HTML by plain string searches, and builds "start - end : title" lines in listaparziale, where
 * each end time is the start of the next entry. The fetch methods read the channel label from
 * canaleguardare and, for the generic source, the page address from urlpal, so callers set both
 * before each call. modo decides whether each channel replaces the list and trovaora sums it up as
 * a now/next block in listarisultatiperora, or whether all channels are gathered with a channel
 * prefix. vaiemostraprogrammitv loops without end, refreshing every channel, showing a dialog for
 * lines that match keywords from extraspecialtv and appending recording lines for keywords from
 * extraspecialtvreg to per-day files under Program.pr; vaiemostraprogrammitv2 makes one gathering
 * pass and shows the whole day's matches. Almost every failure ends in an empty catch, so a bad
 * page or file only yields fewer lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;


namespace ZeroItaTV.Threadx
{
    /// <summary>
    /// Keeps the state of a pass in its fields. Both pass methods overwrite urlpal, canaleguardare,
    /// modo and the lists as they go, so one instance serves one pass at a time, and running two
    /// passes on it at once would mix channels and entries.
    /// </summary>
    class ThreadSimileAltriCanali
    {
        /// <summary>
        /// Used only by vaiemostraprogrammitv2, which shows progress on mio.managecan.progressBar3;
        /// each access is wrapped in its own try, so a failure there doesn't stop the pass.
        /// </summary>
        Form1 mio;
        /// <summary>
        /// Set only by the two-argument constructor.
        /// </summary>
        Opzioni mio2;
        /// <summary>
        /// The fetch mode. At 1, each fetch method clears listaparziale, stores bare "start -
        /// end : title" entries and adds a now/next block through trovaora. Any other value appends
        /// the entries of every channel to listaparziale, each prefixed by the channel name and
        /// three spaces, and skips trovaora. vaiemostraprogrammitv2 sets it to 2, and nothing shown
        /// sets it back.
        /// </summary>
        int modo = 1;
        /// <summary>
        /// Base page address, read only by vaitutti, which may append a ?g= query for the previous
        /// day. The pass loops set it before each channel.
        /// </summary>
        string urlpal = "";
        /// <summary>
        /// Label of the channel being fetched. It prefixes entries outside modo 1, heads trovaora's
        /// block, names the cache file in vaitutti, and is the text searched for in listalettac
        /// when a recording line is written.
        /// </summary>
        string canaleguardare = "";
        /// <summary>
        /// Entries built by the fetch methods. In modo 1 it holds one channel at a time and is
        /// cleared only after a download succeeds, so a failed download leaves the previous
        /// channel's entries in place. In any other mode it only grows, and entries from earlier
        /// passes remain.
        /// </summary>
        List<string> listaparziale = new List<string>();
        /// <summary>
        /// Now/next blocks appended by trovaora, one per channel whose entries parse. It is cleared
        /// at the start of each pass and then searched for lines holding "--&gt;" by the keyword
        /// filters.
        /// </summary>
        List<string> listarisultatiperora = new List<string>();
        /// <summary>
        /// Lines of nuovicanali.txt, added in pairs by leggimionvc. The recording code looks for
        /// the channel name in these lines and writes the matching line together with the line
        /// after it. The list is never cleared, so each call to leggimionvc appends another copy.
        /// </summary>
        IList<string> listalettac = new List<string>();

        /// <summary>
        /// With this constructor mio2 stays null.
        /// </summary>
        public ThreadSimileAltriCanali(Form1 m)
        {
            mio = m;
        }

        public ThreadSimileAltriCanali(Form1 m, Opzioni m2) 
        {
            mio = m;
            mio2 = m2;
        }


        /// <summary>
        /// Fetches today's page from the source that takes a weekday number, 1 for Monday up to 7
        /// for Sunday. Each entry starts at a grey-background span: the span's text is the start
        /// time, the text after the next tag is the title, and the next span's start time is the
        /// end. The last entry has no successor and ends at a fixed 6:00. Any exception, such as a
        /// span with no "&lt;" after it, ends the method with the entries added so far and without
        /// calling trovaora.
        /// </summary>
        public void vaiprimocanale() 
        {
            try
            {
                Stream SourceStream = null;
                WebRequest objWebRequest;
                WebResponse objWebResponse;
                StreamReader SourceReader;
                string add = "http://www.primocanale.it/palinsesto.php?id=";
                DateTime ww = DateTime.Now;
                int giornop = 0;
                // Each DayOfWeek name holds exactly one of these fragments, so exactly one test
                // sets giornop and the order of the tests has no effect.
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("sund") >= 0)
                {
                    giornop = 7;
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("mond") >= 0)
                {
                    giornop = 1;
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("tues") >= 0)
                {
                    giornop = 2;
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("wednes") >= 0)
                {
                    giornop = 3;
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("frida") >= 0)
                {
                    giornop = 5;
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("satur") >= 0)
                {
                    giornop = 6;
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("thurs") >= 0)
                {
                    giornop = 4;
                }
                add += giornop.ToString();
                // GetResponse throws on a network or HTTP error. The catch below swallows it
                // before listaparziale is touched, so in modo 1 the previous channel's entries
                // stay in the list.
                objWebRequest = System.Net.WebRequest.Create(add);
                objWebResponse = objWebRequest.GetResponse();
                SourceStream = objWebResponse.GetResponseStream();
                // The page is decoded as UTF-8, whatever the server declares.
                SourceReader = new System.IO.StreamReader(SourceStream, Encoding.UTF8);
                string sOut = SourceReader.ReadToEnd();
                SourceReader.Close();
                SourceStream.Close();
                if (modo == 1) listaparziale.Clear();

                string orario1, titolo, orario2, tmp;

                // Each pass consumes one marker, because sOut is cut one character into the marker
                // it found and the next search therefore finds the following span. The loop stops
                // when no markers are left. Example: a span holding 20:30, then a tag and "News",
                // then a span holding 21:00, give "20:30 - 21:00 : News".
                while (sOut.IndexOf("<span style=\"background-color:#dedede;color:black;\">") >= 0)
                {
                    sOut = sOut.Substring(sOut.IndexOf("<span style=\"background-color:#dedede;color:black;\">") + 1);
                    sOut = sOut.Substring(sOut.IndexOf(">") + 1);
                    orario1 = sOut.Substring(0, sOut.IndexOf("<"));
                    // Skips the tag that closes the start time. The title is the text up to the
                    // next "<", so a title that begins with a tag comes out empty.
                    sOut = sOut.Substring(sOut.IndexOf(">") + 1);
                    titolo = sOut.Substring(0, sOut.IndexOf("<"));
                    orario2 = "6:00";
                    // Reads the next span's start on a copy, so sOut keeps its position for the
                    // next pass of the loop.
                    if (sOut.IndexOf("<span style=\"background-color:#dedede;color:black;\">") >= 0)
                    {
                        tmp = sOut;
                        tmp = tmp.Substring(tmp.IndexOf("<span style=\"background-color:#dedede;color:black;\">") + 1);
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        orario2 = tmp.Substring(0, tmp.IndexOf("<"));
                    }
                    if (modo == 1) listaparziale.Add(orario1 + " - " + orario2 + " : " + titolo);
                    else listaparziale.Add(canaleguardare + "   " + orario1 + " - " + orario2 + " : " + titolo);
                }
                if (modo == 1) trovaora();
            }
            catch
            {
                //problemi
            }
        }


        /// <summary>
        /// The weekday picks a file name.
        /// </summary>
        public void vairetesoleroma() 
        {
            // Reads the weekday's Rome file. Each table row gives one entry: its first font-tagged
            // text is the start, a later font-tagged text is the title, and the next row's start
            // is the end, or 7:00 for the last row. Times are brought to H:MM with a colon, and an
            // hour of 24 becomes 00. A page without the expected table or tags makes Substring
            // throw on a negative index, and the catch leaves listaparziale with the rows already
            // added.
            try
            {
                Stream SourceStream = null;
                WebRequest objWebRequest;
                WebResponse objWebResponse;
                StreamReader SourceReader;
                string add = "http://www.retesole.it/PALINSESTO_ROMA/";
                DateTime ww = DateTime.Now;
                string giornop = "";
                // Same weekday test as in vaiprimocanale, choosing a file name in place of a
                // number; the fragments are mutually exclusive, so exactly one assignment happens.
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("sund") >= 0)
                {
                    giornop = "domenica_Roma.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("mond") >= 0)
                {
                    giornop = "lunedi_Roma.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("tues") >= 0)
                {
                    giornop = "martedi_Roma.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("wednes") >= 0)
                {
                    giornop = "mercoledi_Roma.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("frida") >= 0)
                {
                    giornop = "venerdi_Roma.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("satur") >= 0)
                {
                    giornop = "sabato_Roma.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("thurs") >= 0)
                {
                    giornop = "giovedi_Roma.htm";
                }
                add += giornop;
                objWebRequest = System.Net.WebRequest.Create(add);
                objWebResponse = objWebRequest.GetResponse();
                SourceStream = objWebResponse.GetResponseStream();
                SourceReader = new System.IO.StreamReader(SourceStream, Encoding.UTF8);
                string sOut = SourceReader.ReadToEnd();
                SourceReader.Close();
                SourceStream.Close();
                if (modo == 1) listaparziale.Clear();

                // Keeps only the first table whose border attribute starts with 0, up to its
                // closing tag. If either marker is missing, IndexOf returns -1, Substring throws
                // and the fetch ends.
                sOut = sOut.Substring(sOut.IndexOf("<table border=\"0"));
                sOut = sOut.Substring(0, sOut.IndexOf("</table>"));
                // Two cuts past "<font face" drop the leading font cells before the row loop. Each
                // cut goes one character into the tag, so the second search finds the next tag.
                // The Umbria variant drops only one.
                sOut = sOut.Substring(sOut.IndexOf("<font face") + 1);
                sOut = sOut.Substring(sOut.IndexOf("<font face") + 1);
                string tmp, orario1, titolo, orario2;
                string tmp2, orario3;

                // Each pass takes the next row. tmp gets the text from "<tr>" up to "</tr>" and
                // sOut is cut past that "</tr>", so the loop stops once no closing row tag is
                // left.
                while (sOut.IndexOf("</tr>") >= 0)
                {
                    sOut = sOut.Substring(sOut.IndexOf("<tr>") + 1);
                    tmp = sOut.Substring(0, sOut.IndexOf("</tr>"));
                    sOut = sOut.Substring(sOut.IndexOf("</tr>") + 1);
                    tmp = tmp.Substring(tmp.IndexOf("<font face") + 1);
                    orario1 = "";
                    // Joins pieces of text between ">" and "<" until at least three characters are
                    // gathered, so a start split by tags is rebuilt: "<b>21</b>.30" yields "",
                    // then "21", then ".30", giving "21.30".
                    while (orario1.Length < 3)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        orario1 += tmp.Substring(0, tmp.IndexOf("<"));
                    }
                    tmp = tmp.Substring(tmp.IndexOf("<font face"));
                    titolo = "";
                    // Unlike the start, each piece replaces the previous one. After CR, LF and
                    // tabs are removed, a piece shorter than three characters or holding four
                    // spaces in a row is dropped and the next piece is tried.
                    while (titolo.Length < 3)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        titolo = tmp.Substring(0, tmp.IndexOf("<"));
                        titolo = titolo.Replace("\r", "");
                        titolo = titolo.Replace("\n", "");
                        titolo = titolo.Replace("\t", "");
                        if (titolo.IndexOf("    ") >= 0) titolo = "";
                    }
                    orario2 = "7:00";
                    // Reads the next row's start the same way on a copy, leaving sOut in place for
                    // the next pass. Without a following "<tr>" the end stays 7:00.
                    if (sOut.IndexOf("<tr>") >= 0)
                    {
                        tmp2 = sOut;
                        tmp2 = tmp2.Substring(tmp2.IndexOf("<tr>") + 1);
                        tmp2 = tmp2.Substring(tmp2.IndexOf("<font face") + 1);
                        orario3 = "";
                        while (orario3.Length < 3)
                        {
                            tmp2 = tmp2.Substring(tmp2.IndexOf(">") + 1);
                            orario3 += tmp2.Substring(0, tmp2.IndexOf("<"));
                        }
                        orario2 = orario3;
                    }
                    // Worked normalisation: "21.30" becomes "21:30", " 9" becomes "9:00", "21."
                    // becomes "21:" and then "21:00", and "24.15" becomes "00:15".
                    orario1 = orario1.Replace(".", ":");
                    orario2 = orario2.Replace(".", ":");
                    orario1 = orario1.Replace(" ", "");
                    orario2 = orario2.Replace(" ", "");
                    if (orario1.IndexOf(":") < 0) orario1 += ":00";
                    if (orario1.IndexOf(":") < 0) orario1 += ":00";
                    if (orario2.IndexOf(":") < 0) orario2 += ":00";
                    string minuti = orario1.Substring(orario1.IndexOf(":") + 1);
                    if (minuti.Length < 1) orario1 += "00";
                    minuti = orario2.Substring(orario2.IndexOf(":") + 1);
                    if (minuti.Length < 1) orario2 += "00";
                    string ore = orario1.Substring(0, orario1.IndexOf(":"));
                    if (ore == "24") orario1 = orario1.Replace("24:", "00:");
                    ore = orario2.Substring(0, orario2.IndexOf(":"));
                    if (ore == "24") orario2 = orario2.Replace("24:", "00:");
                    if (modo == 1) listaparziale.Add(orario1 + " - " + orario2 + " : " + titolo);
                    else listaparziale.Add(canaleguardare + "   " + orario1 + " - " + orario2 + " : " + titolo);
                }
                if (modo == 1) trovaora();
            }
            catch
            {
                //problemi
            }
        }

        /// <summary>
        /// Same row parsing and time normalisation as vairetesoleroma, applied to the weekday's
        /// Perugia file, with two differences: only one leading font cell is skipped before the
        /// rows, and an hour of 24 is kept as it is rather than turned into 00.
        /// </summary>
        public void vairetesoleumbria()
        {
            try
            {
                Stream SourceStream = null;
                WebRequest objWebRequest;
                WebResponse objWebResponse;
                StreamReader SourceReader;
                string add = "http://www.retesole.it/PALINSESTO_PERUGIA/";
                DateTime ww = DateTime.Now;
                string giornop = "";
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("sund") >= 0)
                {
                    giornop = "domenica_Perugia.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("mond") >= 0)
                {
                    giornop = "lunedi_Perugia.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("tues") >= 0)
                {
                    giornop = "martedi_Perugia.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("wednes") >= 0)
                {
                    giornop = "mercoledi_Perugia.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("frida") >= 0)
                {
                    giornop = "venerdi_Perugia.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("satur") >= 0)
                {
                    giornop = "sabato_Perugia.htm";
                }
                if (ww.DayOfWeek.ToString().ToLowerInvariant().IndexOf("thurs") >= 0)
                {
                    giornop = "giovedi_Perugia.htm";
                }
                add += giornop;
                objWebRequest = System.Net.WebRequest.Create(add);
                objWebResponse = objWebRequest.GetResponse();
                SourceStream = objWebResponse.GetResponseStream();
                SourceReader = new System.IO.StreamReader(SourceStream, Encoding.UTF8);
                string sOut= SourceReader.ReadToEnd();
                SourceReader.Close();
                SourceStream.Close();
                if (modo == 1) listaparziale.Clear();
                sOut = sOut.Substring(sOut.IndexOf("<table border=\"0"));
                sOut = sOut.Substring(0, sOut.IndexOf("</table>"));
                sOut = sOut.Substring(sOut.IndexOf("<font face") + 1);
                string tmp, orario1, titolo, orario2;
                string tmp2,orario3;
                while (sOut.IndexOf("</tr>") >= 0)
                {
                    sOut = sOut.Substring(sOut.IndexOf("<tr>") + 1);
                    tmp = sOut.Substring(0, sOut.IndexOf("</tr>"));
                    sOut = sOut.Substring(sOut.IndexOf("</tr>") + 1);
                    tmp = tmp.Substring(tmp.IndexOf("<font face") + 1);
                    orario1 = "";
                    while (orario1.Length < 3)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        orario1 += tmp.Substring(0, tmp.IndexOf("<"));
                    }
                    tmp = tmp.Substring(tmp.IndexOf("<font face"));
                    titolo = "";
                    while (titolo.Length < 3)
                    {
                        tmp = tmp.Substring(tmp.IndexOf(">") + 1);
                        titolo = tmp.Substring(0, tmp.IndexOf("<"));
                        titolo = titolo.Replace("\r", "");
                        titolo = titolo.Replace("\n", "");
                        titolo = titolo.Replace("\t", "");
                        if (titolo.IndexOf("    ") >= 0) titolo = "";
                    }
                    orario2 = "7:00";
                    if (sOut.IndexOf("<tr>") >= 0)
                    {
                        tmp2 = sOut;
                        tmp2 = tmp2.Substring(tmp2.IndexOf("<tr>") + 1);
                        tmp2 = tmp2.Substring(tmp2.IndexOf("<font face") + 1);
                        orario3 = "";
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
                    if (orario1.IndexOf(":") < 0) orario1 += ":00";
                    if (orario1.IndexOf(":") < 0) orario1 += ":00";
                    if (orario2.IndexOf(":") < 0) orario2 += ":00";
                    string minuti = orario1.Substring(orario1.IndexOf(":") + 1);
                    if (minuti.Length < 1) orario1 += "00";
                    minuti = orario2.Substring(orario2.IndexOf(":") + 1);
                    if (minuti.Length < 1) orario2 += "00";
                    if (modo == 1) listaparziale.Add(orario1 + " - " + orario2 + " : " + titolo);
                    else listaparziale.Add(canaleguardare + "   " + orario1 + " - " + orario2 + " : " + titolo);
                }
                if (modo == 1) trovaora();
            }
            catch
            {
                //problemi
            }
        }

        /// <summary>
        /// Sums up listaparziale for the current channel in listarisultatiperora: a heading, the
        /// entry on air now, up to two later entries and a blank separator. It reads each start
        /// time before the first "-", so it fits only the unprefixed modo 1 entries. A start
        /// without ":" or with a part that isn't a number throws inside the loop, and that channel
        /// adds no block at all.
        /// </summary>
        public void trovaora()
        {
            try
            {
                int indice = 0;
                foreach (object voce in listaparziale)
                {
                    string testo = voce.ToString();
                    // For "21:00 - 22:30 : Film" the text before "-", less the space, is "21:00",
                    // giving ore 21 and minuti 0. A dot is accepted in place of the colon.
                    string inizio = testo.Substring(0, testo.IndexOf("-")-1).Replace(".", ":");
                    int ore = int.Parse(inizio.Substring(0, inizio.IndexOf(":")));
                    int minuti = int.Parse(inizio.Substring(inizio.IndexOf(":") + 1));
                    DateTime mydate = DateTime.Now;
                    // Hours below 5 count as after midnight, at the end of the broadcast day. At
                    // 21:10, with starts 06:00, 20:30, 21:00, 21:40, the loop breaks at 21:40 with
                    // indice = 3. At 02:00, with starts 20:00, 23:00, 01:00, 02:30, the evening
                    // entries are passed over and the loop breaks at 02:30 with indice = 3. During
                    // the day, the first after-midnight entry stops the scan.
                    if (ore < 5 || mydate.Hour >= 5)
                    {
                        if (ore < 5 && mydate.Hour >= 5)
                        {
                            break;
                        }
                        if (mydate.Hour == ore)
                        {
                            if (mydate.Minute < minuti)
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (mydate.Hour < ore)
                            {
                                break;
                            }
                        }
                    }
                    indice++;
                }
                // This steps back from the first entry that hasn't started yet to the last one
                // that has: index 2 in both examples above, which is 21:00 and 01:00. If nothing
                // breaks, indice equals Count and this lands on the last entry.
                if (indice > 0) indice--;
                // With an empty listaparziale the heading is added and then listaparziale[0]
                // throws, so that block holds only the heading, with no blank line after it.
                listarisultatiperora.Add("*** "+canaleguardare+" ***");
                listarisultatiperora.Add(canaleguardare+"   PROGRAMMA ATTUALE --> " + listaparziale[indice]);
                if (indice + 1 < listaparziale.Count)
                {
                    listarisultatiperora.Add(canaleguardare + "   A SEGUIRE --> " + listaparziale[indice + 1]);
                    if (indice + 2 < listaparziale.Count)
                    {
                        listarisultatiperora.Add(canaleguardare + "   A SEGUIRE --> " + listaparziale[indice + 2]);
                    }
                }
                listarisultatiperora.Add("");
            }
            catch
            {
                //problemi
            }
        }

        /// <summary>
        /// Fetches one channel's day page from urlpal, or reuses a cached copy, and pairs each time
        /// cell with the title found in the same cell segment. Before 5:00 it asks for the previous
        /// day's page, in line with trovaora, which also treats hours below 5 as the tail of the
        /// broadcast day.
        /// </summary>
        public void vaitutti()
        {
            try
            {
                DateTime mydate = DateTime.Now;
                string prms = "";
                bool ieri = false;
                if (mydate.Hour < 5)
                {
                    // Builds the query from day and month, each padded to two digits, and then the
                    // year: day 5 of month 3 gives "g=0503" followed by the four-digit year.
                    string gg1 = mydate.AddDays(-1).Day.ToString();
                    string mm1 = mydate.AddDays(-1).Month.ToString();
                    if (mydate.AddDays(-1).Day < 10) gg1 = "0" + gg1;
                    if (mydate.AddDays(-1).Month < 10) mm1 = "0" + mm1;
                    prms = "?g=" + gg1 + mm1 + mydate.AddDays(-1).Year.ToString();
                    ieri = true;
                }
                // The cache file lives in the user's internet cache folder and is named after the
                // channel, with spaces turned into underscores and apostrophes removed: "Rete 4"
                // becomes "Rete_4". Its first line is the day of the month of the page it holds,
                // and the rest is the unparsed page.
                string cartellacache = System.Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
                string filecache = canaleguardare.Replace(" ", "_");
                filecache = filecache.Replace("'", "");
                string salvata = "";
                // scaricare starts true, so a missing cache file means a download. It becomes
                // false only when the file's first line equals today's day number and the hour is
                // 7 or later.
                bool scaricare = true;
                if (System.IO.File.Exists(cartellacache + "\\" + filecache))
                {
                    StreamReader srr = new StreamReader(cartellacache + "\\" + filecache);
                    string giornosalvato = srr.ReadLine();
                    string day = System.DateTime.Now.Day.ToString();
                    // Before 5:00 the cache holds yesterday's day number, so it never matches.
                    // Between 5:00 and 6:59 it matches but the hour test fails, so every call
                    // before 7:00 downloads. From 7:00 a file written earlier the same day is
                    // reused and no request is made.
                    if (giornosalvato == day)
                    {
                        if (System.DateTime.Now.Hour > 6) scaricare = false;
                    }
                    //preleggere
                    if (!scaricare)
                    {
                        salvata = srr.ReadToEnd();
                    }
                    srr.Close();
                    if (scaricare)
                    {
                        // Deleting a stale file here is what lets the end of the method write a
                        // fresh copy. A file kept for reuse is never rewritten.
                        System.IO.File.Delete(cartellacache + "\\" + filecache);
                    }
                }
                Stream SourceStream = null;
                WebRequest objWebRequest;
                WebResponse objWebResponse;
                StreamReader SourceReader;
                string sOut = salvata;
                
                if (scaricare)
                {
                    string url = urlpal + prms;
                    objWebRequest = System.Net.WebRequest.Create(url);
                    objWebResponse = objWebRequest.GetResponse();
                    SourceStream = objWebResponse.GetResponseStream();
                    SourceReader = new System.IO.StreamReader(SourceStream, Encoding.UTF8);
                    sOut = SourceReader.ReadToEnd();
                    SourceReader.Close();
                    SourceStream.Close();
                }
                // pagina keeps the unparsed page for the cache. ff is reset to the current cell's
                // segment inside the loop.
                string ff = sOut;
                string pagina = sOut;
                string orar = "";
                string progra = "";
                string progra2 = "";
                string ora1 = "";
                if (modo == 1) listaparziale.Clear();
                // The loop takes cells two at a time, and each entry is added only once the next
                // cell's time is known. With cells at 20:30, 21:00, 21:40 and 23:00, the first
                // pass adds "20:30 - 21:00". The second pass adds "21:00 - 21:40" at its start and
                // "21:40 - 23:00" at its end. The last cell never gets an entry, because no later
                // time follows it.
                while (sOut.IndexOf("<td style=\"width:5%;\">") >= 0)
                {
                    // Cutting two characters into the marker leaves the rest of the cell tag, so
                    // the first ">" found below closes that tag and the text up to the next "<" is
                    // the time. A comma in the time becomes a colon, as in "21,10" to "21:10".
                    sOut = sOut.Substring(sOut.IndexOf("<td style=\"width:5%;\">") + 2);
                    ff = sOut;
                    // Limits ff to this cell's segment, so the title searches below can't run into
                    // the next cell.
                    if (ff.IndexOf("<td style=\"width:5%;\">") >= 0)
                    {
                        ff = ff.Substring(0, ff.IndexOf("<td style=\"width:5%;\">"));
                    }
                    ff = ff.Substring(ff.IndexOf(">") + 1);
                    orar = ff.Substring(0, ff.IndexOf("<"));
                    orar = orar.Replace(",", ":");
                    // ora1 and progra hold the second cell of the previous pass; its entry ends at
                    // this cell's time, orar.
                    if (ora1 != "")
                    {
                        if (modo == 1) listaparziale.Add(ora1 + " - " + orar + " : " + progra);
                        else listaparziale.Add(canaleguardare + "   " + ora1 + " - " + orar + " : " + progra);
                    }
                    // A title is either inside a linktabella link, after its bold tag, or inside
                    // the second letter-spacing span. &quot; is turned back into a double quote.
                    if (ff.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") >= 0)
                    {
                        ff = ff.Substring(ff.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") + 7);
                        ff = ff.Substring(ff.IndexOf("b>") + 2);
                    }
                    else
                    {
                        ff = ff.Substring(ff.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                        ff = ff.Substring(ff.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                        ff = ff.Substring(ff.IndexOf(">") + 1);
                    }
                    progra2 = ff.Substring(0, ff.IndexOf("<"));
                    progra2 = progra2.Replace("&quot;", "\"");
                    // Takes the following cell in the same pass, whose time becomes the end of the
                    // first cell's entry added below.
                    if (sOut.IndexOf("<td style=\"width:5%;\">") >= 0)
                    {
                        sOut = sOut.Substring(sOut.IndexOf("<td style=\"width:5%;\">") + 2);
                        ff = sOut;
                        if (ff.IndexOf("<td style=\"width:5%;\">") >= 0)
                        {
                            ff = ff.Substring(0, ff.IndexOf("<td style=\"width:5%;\">"));
                        }
                        ff = ff.Substring(ff.IndexOf(">") + 1);
                        ora1 = ff.Substring(0, ff.IndexOf("<"));
                        ora1 = ora1.Replace(",", ":");
                        if (ff.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") >= 0)
                        {
                            ff = ff.Substring(ff.IndexOf("<a class=\"linktabella\" style=\"font-size:100%;") + 7);
                            ff = ff.Substring(ff.IndexOf("b>") + 2);
                        }
                        else
                        {
                            ff = ff.Substring(ff.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                            ff = ff.Substring(ff.IndexOf("<span style=\"letter-spacing: 1px;\">") + 7);
                            ff = ff.Substring(ff.IndexOf(">") + 1);
                        }
                        progra = ff.Substring(0, ff.IndexOf("<"));
                        progra = progra.Replace("&quot;", "\"");
                        if (modo == 1) listaparziale.Add(orar + " - " + ora1 + " : " + progra2);
                        else listaparziale.Add(canaleguardare + "   " + orar + " - " + ora1 + " : " + progra2);
                    }
                }
                // trovaora runs before the cache write and catches its own exceptions, so a failed
                // summary doesn't stop the page from being cached.
                if (modo == 1) trovaora();
                // The cache is written only when no file exists, meaning after a fresh download,
                // with the day number of the page (yesterday's before 5:00) and the unparsed page.
                // A failed download or parse throws before this point, so nothing is cached.
                if (!System.IO.File.Exists(cartellacache + "\\" + filecache))
                {
                    StreamWriter sr2 = new StreamWriter(cartellacache + "\\" + filecache);
                    string giornopagina = (ieri ? mydate.AddDays(-1) : mydate).Day.ToString();
                    sr2.WriteLine(giornopagina);
                    sr2.Write(pagina);
                    sr2.Close();
                }
            }
            catch (Exception)
            {
                //problemi
            }
        }

        /// <summary>
        /// Runs one pass over 28 channel sources in the gathering mode and then shows, in a modal
        /// dialog, each gathered line whose text after the channel prefix holds a keyword from
        /// extraspecialtv. Because modo is 2 here, no fetch calls trovaora, and
        /// listarisultatiperora stays empty after its clear.
        /// </summary>
        public void vaiemostraprogrammitv2()
        {
            try 
            {
                modo = 2;
                try
                {

                    int numRec = 28;
                    try
                    {
                        // Progress-bar failures are ignored, each in its own try, so the pass goes
                        // on without it.
                        mio.managecan.progressBar3.Visible = true;
                        mio.managecan.progressBar3.Maximum = numRec;
                        mio.managecan.progressBar3.Value = 0;
                    }
                    catch
                    {
                    }
                    // listaparziale isn't cleared here, and fetches in this mode only append, so a
                    // second call on the same instance keeps the lines of the first. The duplicate
                    // check when the dialog is filled hides the repeats.
                    listarisultatiperora.Clear();
                    for (int iv = 0; iv < numRec; iv++)
                    {
                        try
                        {
                            mio.managecan.progressBar3.PerformStep();
                        }
                        catch
                        {
                        }
                        // Each case sets the channel label before its fetch, because every fetch
                        // method stamps its entries with canaleguardare. The order of the cases is
                        // the order of the lines in listaparziale.
                        switch (iv)
                        {
                            case 0:
                                urlpal = "http://www.mymovies.it/tv/raiuno/";
                                canaleguardare = "Rai 1";
                                vaitutti();
                                break;
                            case 1:
                                urlpal = "http://www.mymovies.it/tv/raidue/";
                                canaleguardare = "Rai 2";
                                vaitutti();
                                break;
                            case 2:
                                urlpal = "http://www.mymovies.it/tv/raitre/";
                                canaleguardare = "Rai 3";
                                vaitutti();
                                break;
                            case 3:
                                urlpal = "http://www.mymovies.it/tv/rete4/";
                                canaleguardare = "Rete 4";
                                vaitutti();
                                break;
                            case 4:
                                urlpal = "http://www.mymovies.it/tv/canale5/";
                                canaleguardare = "Canale 5";
                                vaitutti();
                                break;
                            case 5:
                                urlpal = "http://www.mymovies.it/tv/italia1/";
                                canaleguardare = "Italia 1";
                                vaitutti();
                                break;
                            case 6:
                                urlpal = "http://www.mymovies.it/tv/raisatcinema/";
                                canaleguardare = "Rai Cinema";
                                vaitutti();
                                break;
                            case 7:
                                urlpal = "http://www.mymovies.it/tv/cielo/";
                                canaleguardare = "Cielo";
                                vaitutti();
                                break;
                            case 8:
                                urlpal = "http://www.mymovies.it/tv/rai4/";
                                canaleguardare = "Rai 4";
                                vaitutti();
                                break;
                            case 9:
                                urlpal = "http://www.mymovies.it/tv/raisatpremium/";
                                canaleguardare = "RaiSat Premium";
                                vaitutti();
                                break;
                            case 10:
                                urlpal = "http://www.mymovies.it/tv/raisatextra/";
                                canaleguardare = "Rai Sat Extra";
                                vaitutti();
                                break;
                            case 11:
                                urlpal = "http://www.mymovies.it/tv/raisatyoyo/";
                                canaleguardare = "Rai Sat YoYo";
                                vaitutti();
                                break;
                            case 12:
                                urlpal = "http://www.mymovies.it/tv/raigulp/";
                                canaleguardare = "Rai Gulp";
                                vaitutti();
                                break;
                            case 13:
                                urlpal = "http://www.mymovies.it/tv/raisport1/";
                                canaleguardare = "Rai Sport";
                                vaitutti();
                                break;
                            case 14:
                                urlpal = "http://www.mymovies.it/tv/eurosport/";
                                canaleguardare = "Euro Sport";
                                vaitutti();
                                break;
                            case 15:
                                urlpal = "http://www.mymovies.it/tv/sportitalia/";
                                canaleguardare = "Sport Italia";
                                vaitutti();
                                break;
                            case 16:
                                urlpal = "http://www.mymovies.it/tv/raiscuola/";
                                canaleguardare = "Rai Scuola";
                                vaitutti();
                                break;
                            case 17:
                                urlpal = "http://www.mymovies.it/tv/raistoria/";
                                canaleguardare = "Rai Storia";
                                vaitutti();
                                break;
                            case 18:
                                urlpal = "http://www.mymovies.it/tv/la7/";
                                canaleguardare = "La 7";
                                vaitutti();
                                break;
                            case 19:
                                urlpal = "http://www.mymovies.it/tv/7gold/";
                                canaleguardare = "7 Gold";
                                vaitutti();
                                break;
                            case 20:
                                urlpal = "http://www.mymovies.it/tv/deejaytv/";
                                canaleguardare = "Deejay TV";
                                vaitutti();
                                break;
                            case 21:
                                urlpal = "http://www.mymovies.it/tv/odeon/";
                                canaleguardare = "Odeon TV";
                                vaitutti();
                                break;
                            case 22:
                                urlpal = "http://www.mymovies.it/tv/sat2000/";
                                canaleguardare = "TV 2000";
                                vaitutti();
                                break;
                            case 23:
                                urlpal = "http://www.mymovies.it/tv/rainews24/";
                                canaleguardare = "Primo Canale";
                                vaiprimocanale();
                                break;
                            case 24:
                                urlpal = "http://www.mymovies.it/tv/rainews24/";
                                canaleguardare = "ReteSole";
                                vairetesoleumbria();
                                break;
                            case 25:
                                urlpal = "http://www.mymovies.it/tv/rainews24/";
                                canaleguardare = "Rete Sole Roma";
                                vairetesoleroma();
                                break;
                            case 26:
                                urlpal = "http://www.mymovies.it/tv/rainews24/";
                                canaleguardare = "Rai News 24";
                                vaitutti();
                                break;
                            case 27:
                                urlpal = "http://www.mymovies.it/tv/la5/";
                                canaleguardare = "La 5";
                                vaitutti();
                                break;
                        }
                    }
                    List<string> extra = new List<string>();
                    List<string> extra2 = new List<string>();
                    List<string> extra3 = new List<string>();
                    try
                    {
                        // The second argument makes the reader detect the encoding from a byte
                        // order mark. A missing file is ignored, which leaves no keywords and so
                        // no dialog.
                        StreamReader sr = new StreamReader(Program.pr + "\\extraspecialtv", true);
                        string linea = "";
                        while ((linea = sr.ReadLine()) != null)
                        {
                            extra.Add(linea);
                        }
                        sr.Close();
                    }
                    catch
                    {
                    }
                    foreach (string riga in listaparziale)
                    {
                        // Three spaces separate the channel prefix from the entry, so keywords are
                        // matched against "start - end : title", times included. An empty keyword
                        // line matches every entry, and a line that matches two keywords is added
                        // twice.
                        if (riga.IndexOf("   ") >= 0)
                        {
                            string testo = riga.Substring(riga.IndexOf("   ") + 3);
                            foreach (string parola in extra)
                            {
                                if (testo.ToLowerInvariant().IndexOf(parola.ToLowerInvariant()) >= 0) extra2.Add(riga);
                            }
                        }
                    }
                    try
                    {
                        mio.managecan.progressBar3.Visible = false;
                    }
                    catch
                    {
                    }
                    // The dialog appears only when something matched. ShowDialog blocks this
                    // method until the user closes it.
                    if (extra2.Count > 0)
                    {
                        RICORDA kc = new RICORDA();
                        kc.Text = "OGGI IN TV (SOLO QUELLO CHE PREFERISCI)";
                        kc.button1.Visible = false;
                        kc.button3.Visible = false;
                        foreach (string riga in extra2)
                        {
                            // Skips lines already in the list box, which removes repeats caused by
                            // several keyword hits or by earlier passes.
                            bool presente = false;
                            foreach (object x in kc.listBox1.Items)
                            {
                                if (x.ToString() == riga) presente = true;
                            }
                            if (!presente) kc.listBox1.Items.Add(riga);
                        }
                        if (kc.listBox1.Items.Count == 0) kc.listBox1.Items.Add("Nessun Risultato ottenuto");
                        kc.ShowDialog();
                    }
                }
                catch
                {
                    //problemi generali
                }
            }
            catch 
            {
                //problemi generali
            }
        }

        /// <summary>
        /// Reads nuovicanali.txt two lines per pass of the loop. With an odd number of lines the
        /// second read returns null, and a null is stored as the last item. A missing file leaves
        /// listalettac as it was.
        /// </summary>
        void leggimionvc() 
        {
            try
            {
                StreamReader srs = new StreamReader(Program.pr + "\\nuovicanali.txt");
                string linea = "";
                while ((linea = srs.ReadLine()) != null)
                {
                    listalettac.Add(linea);
                    linea = srs.ReadLine();
                    listalettac.Add(linea);
                }
                srs.Close();
            }
            catch
            {
                //problemi
            }
        }

        /// <summary>
        /// Waits 5.5 seconds, loads listalettac once, then loops without end. Each pass refreshes
        /// 27 channels into now/next blocks, writes recording lines for entries that match
        /// extraspecialtvreg keywords into per-day files under Program.pr, shows a dialog for
        /// entries that match extraspecialtv keywords, and then sleeps about ten minutes. A pass
        /// whose body throws goes straight to the next pass without the sleep.
        /// </summary>
        public void vaiemostraprogrammitv()
        {
            try
            {
                Thread.Sleep(5500);
                leggimionvc();
                while (true)
                {
                    try
                    {
                        // This pass relies on modo still being 1, so that each fetch calls trovaora
                        // and fills listarisultatiperora.
                        int numRec = 27;
                        listarisultatiperora.Clear();
                        for (int iv = 0; iv < numRec; iv++)
                        {
                            switch (iv)
                            {
                                case 0:
                                    urlpal = "http://www.mymovies.it/tv/raiuno/";
                                    canaleguardare = "Rai 1";
                                    vaitutti();
                                    break;
                                case 1:
                                    urlpal = "http://www.mymovies.it/tv/raidue/";
                                    canaleguardare = "Rai 2";
                                    vaitutti();
                                    break;
                                case 2:
                                    urlpal = "http://www.mymovies.it/tv/raitre/";
                                    canaleguardare = "Rai 3";
                                    vaitutti();
                                    break;
                                case 3:
                                    urlpal = "http://www.mymovies.it/tv/rete4/";
                                    canaleguardare = "Rete 4";
                                    vaitutti();
                                    break;
                                case 4:
                                    urlpal = "http://www.mymovies.it/tv/canale5/";
                                    canaleguardare = "Canale 5";
                                    vaitutti();
                                    break;
                                case 5:
                                    urlpal = "http://www.mymovies.it/tv/italia1/";
                                    canaleguardare = "Italia 1";
                                    vaitutti();
                                    break;
                                case 6:
                                    urlpal = "http://www.mymovies.it/tv/raisatcinema/";
                                    canaleguardare = "Rai Cinema";
                                    vaitutti();
                                    break;
                                case 7:
                                    urlpal = "http://www.mymovies.it/tv/cielo/";
                                    canaleguardare = "Cielo";
                                    vaitutti();
                                    break;
                                case 8:
                                    urlpal = "http://www.mymovies.it/tv/rai4/";
                                    canaleguardare = "Rai 4";
                                    vaitutti();
                                    break;
                                case 9:
                                    urlpal = "http://www.mymovies.it/tv/raisatpremium/";
                                    canaleguardare = "RaiSat Premium";
                                    vaitutti();
                                    break;
                                case 10:
                                    urlpal = "http://www.mymovies.it/tv/raisatextra/";
                                    canaleguardare = "Rai Sat Extra";
                                    vaitutti();
                                    break;
                                case 11:
                                    urlpal = "http://www.mymovies.it/tv/raisatyoyo/";
                                    canaleguardare = "Rai Sat YoYo";
                                    vaitutti();
                                    break;
                                case 12:
                                    urlpal = "http://www.mymovies.it/tv/raigulp/";
                                    canaleguardare = "Rai Gulp";
                                    vaitutti();
                                    break;
                                case 13:
                                    urlpal = "http://www.mymovies.it/tv/raisport1/";
                                    canaleguardare = "Rai Sport";
                                    vaitutti();
                                    break;
                                case 14:
                                    urlpal = "http://www.mymovies.it/tv/eurosport/";
                                    canaleguardare = "Euro Sport";
                                    vaitutti();
                                    break;
                                case 15:
                                    urlpal = "http://www.mymovies.it/tv/sportitalia/";
                                    canaleguardare = "Sport Italia";
                                    vaitutti();
                                    break;
                                case 16:
                                    urlpal = "http://www.mymovies.it/tv/raiscuola/";
                                    canaleguardare = "Rai Scuola";
                                    vaitutti();
                                    break;
                                case 17:
                                    urlpal = "http://www.mymovies.it/tv/raistoria/";
                                    canaleguardare = "Rai Storia";
                                    vaitutti();
                                    break;
                                case 18:
                                    urlpal = "http://www.mymovies.it/tv/la7/";
                                    canaleguardare = "La 7";
                                    vaitutti();
                                    break;
                                case 19:
                                    urlpal = "http://www.mymovies.it/tv/7gold/";
                                    canaleguardare = "7 Gold";
                                    vaitutti();
                                    break;
                                case 20:
                                    urlpal = "http://www.mymovies.it/tv/deejaytv/";
                                    canaleguardare = "Deejay TV";
                                    vaitutti();
                                    break;
                                case 21:
                                    urlpal = "http://www.mymovies.it/tv/odeon/";
                                    canaleguardare = "Odeon TV";
                                    vaitutti();
                                    break;
                                case 22:
                                    urlpal = "http://www.mymovies.it/tv/sat2000/";
                                    canaleguardare = "TV 2000";
                                    vaitutti();
                                    break;
                                case 23:
                                    urlpal = "http://www.mymovies.it/tv/rainews24/";
                                    canaleguardare = "Primo Canale";
                                    vaiprimocanale();
                                    break;
                                case 24:
                                    urlpal = "http://www.mymovies.it/tv/rainews24/";
                                    canaleguardare = "ReteSole";
                                    vairetesoleumbria();
                                    break;
                                case 25:
                                    urlpal = "http://www.mymovies.it/tv/rainews24/";
                                    canaleguardare = "Rete Sole Roma";
                                    vairetesoleroma();
                                    break;
                                case 26:
                                    urlpal = "http://www.mymovies.it/tv/rainews24/";
                                    canaleguardare = "Rai News 24";
                                    vaitutti();
                                    break;
                            }
                        }
                        List<string> extra = new List<string>();
                        List<string> extra2 = new List<string>();
                        List<string> extra3 = new List<string>();
                        List<string> extra4 = new List<string>();
                        List<string> extra5 = new List<string>();
                        try
                        {
                            StreamReader sr = new StreamReader(Program.pr + "\\extraspecialtv", true);
                            string linea = "";
                            while ((linea = sr.ReadLine()) != null)
                            {
                                extra.Add(linea);
                            }
                            sr.Close();
                        }
                        catch
                        {
                        }
                        // extraspecialtvreg holds the keywords that trigger recording lines. As
                        // with extraspecialtv, a missing file just gives no keywords.
                        try
                        {
                            StreamReader sr = new StreamReader(Program.pr + "\\extraspecialtvreg", true);
                            string linea = "";
                            while ((linea = sr.ReadLine()) != null)
                            {
                                extra3.Add(linea);
                            }
                            sr.Close();
                        }
                        catch
                        {
                        }
                        // Matching starts at "-->", so channel names, block headings and blank
                        // lines aren't searched. Both the current entry and the later ones can
                        // match, so a programme can be picked up before it starts.
                        foreach (string riga in listarisultatiperora)
                        {
                            if (riga.IndexOf("-->") >= 0)
                            {
                                string testo = riga.Substring(riga.IndexOf("-->"));
                                foreach (string parola in extra3)
                                {
                                    if (testo.ToLowerInvariant().IndexOf(parola.ToLowerInvariant()) >= 0) extra4.Add(riga);
                                }
                            }
                        }
                        // extra3 is reused for the lines that pass the check against extra5.
                        extra3.Clear();
                        if (extra4.Count > 0)
                        {
                            foreach (string riga in extra4)
                            {
                                bool nuovo = true;
                                DateTime cr = DateTime.Now;
                                // A line counts as new unless extra5 holds the key made of day,
                                // month and year joined by "//", then a space and the line itself.
                                foreach (string avviso in extra5)
                                {
                                    string chiave = cr.Day.ToString() + "//" + cr.Month.ToString() + "//" + cr.Year.ToString() + " " + riga;
                                    if (chiave == avviso) nuovo = false;
                                }
                                if (nuovo) extra3.Add(riga);
                            }
                            if (extra3.Count > 0)
                            {
                                foreach (string riga in extra3)
                                {
                                    bool riprova=true;
                                    int tentativi=0;
                                    // Any exception in the write block below sets riprova, so the
                                    // whole line is parsed and written again. tentativi caps this at
                                    // 101 attempts in total. The same applies when no line in
                                    // listalettac names the channel, because the companion index
                                    // then runs past the end of the list.
                                    while(riprova)
                                    {
                                        riprova=false;
                                        try
                                        {
                                            // Worked parse: "Rete 4   PROGRAMMA ATTUALE --> 21:00
                                            // - 22:30 : Film" gives canale "Rete 4", ora "21:00",
                                            // fine "22:30" and programma "Film". The title is
                                            // taken after the " : " that follows the end, so a
                                            // title containing ":" is kept whole.
                                            string canale = riga;
                                            // The channel is the text before the first three
                                            // spaces, which is the prefix trovaora put before
                                            // "PROGRAMMA ATTUALE" or "A SEGUIRE".
                                            canale = canale.Substring(0, canale.IndexOf("   "));
                                            string ora = riga;
                                            ora = ora.Substring(ora.IndexOf("   ") + 3);
                                            if (ora.IndexOf("-->") >= 0) ora = ora.Substring(ora.IndexOf("-->") + 3);
                                            string fine = ora.Substring(ora.IndexOf("-") + 2);
                                            string programma = fine.Substring(fine.IndexOf(" : ")+2);
                                            ora = ora.Substring(0, ora.IndexOf("-"));
                                            ora = ora.Replace(" ", "");
                                            fine = fine.Substring(0, fine.IndexOf(" "));
                                            ora = ora.Replace(".", ":");
                                            fine = fine.Replace(".", ":");
                                            // The title starts after " :" and so keeps the space
                                            // that followed the colon; this loop strips it and any
                                            // further leading spaces.
                                            while (programma.IndexOf(" ") == 0)
                                            {
                                                programma = programma.Substring(1);
                                            }
                                            // These parses only check that both times are integer
                                            // H:MM. A FormatException reaches the outer catch with
                                            // riprova false, so the line is skipped without a
                                            // retry.
                                            int verifica = int.Parse(ora.Substring(0, ora.IndexOf(":")));
                                            verifica = int.Parse(ora.Substring(ora.IndexOf(":") + 1));
                                            verifica = int.Parse(fine.Substring(0, fine.IndexOf(":")));
                                            verifica = int.Parse(fine.Substring(fine.IndexOf(":") + 1));
                                            DateTime giorno = DateTime.Now;
                                            // A start before 5:00 belongs to the next calendar
                                            // day, so a 1:30 show is filed in tomorrow's folder,
                                            // unless the pass itself runs before 5:00.
                                            if (int.Parse(ora.Substring(0, ora.IndexOf(":"))) < 5 && giorno.Hour >= 5)
                                            {
                                                //controlla data successiva alla corrente
                                                giorno = giorno.AddDays(1);
                                            }
                                            // An empty title writes nothing, and the line is
                                            // finished without a retry.
                                            if (programma != "")
                                            {
                                                // Folder names use unpadded numbers as
                                                // day_month_year, so day 5 of month 3 gives "5_3_"
                                                // followed by the year. CreateDirectory runs only
                                                // for a new folder.
                                                string cartella = giorno.Day.ToString() + "_" + giorno.Month.ToString() + "_" + giorno.Year.ToString();
                                                if (!Directory.Exists(Program.pr+"\\"+cartella))
                                                {
                                                    Directory.CreateDirectory(Program.pr+"\\"+cartella);
                                                }
                                                try
                                                {
                                                    int numerocanale = 0;
                                                    // Six channel labels map to the numbers 1 to 6, each
                                                    // with its own file. Every other label gets 10 and
                                                    // goes to canaliagg.txt, with a record line that
                                                    // names the listalettac entry.
                                                    if (canale == "Rai 1") numerocanale = 1;
                                                    else if (canale == "Rai 2") numerocanale = 2;
                                                    else if (canale == "Rai 3") numerocanale = 3;
                                                    else if (canale == "Rete 4") numerocanale = 4;
                                                    else if (canale == "Canale 5") numerocanale = 5;
                                                    else if (canale == "Italia 1") numerocanale = 6;
                                                    else numerocanale = 10;
                                                    if (numerocanale > 7)
                                                    {
                                                        // A programme line looks like "21:00 Film
                                                        // |||22:30": start, a space, title, four spaces,
                                                        // "|||" and end.
                                                        string rigaprogramma = ora + " " + programma + "    |||" + fine;
                                                        string rigarec = "";
                                                        int indice = 0;
                                                        // This is a substring match over every line of
                                                        // listalettac, companion lines included, and the
                                                        // first line that contains the name wins. canale
                                                        // then holds that whole line, and indice ends on the
                                                        // line after it.
                                                        foreach (string linea in listalettac)
                                                        {
                                                            if (linea.IndexOf(canale) >= 0)
                                                            {
                                                                canale = linea;
                                                                break;
                                                            }
                                                            indice++;
                                                        }
                                                        indice++;
                                                        // The record line is "REC |||", then the matched
                                                        // listalettac line, "!$!" and the line after it in
                                                        // the list.
                                                        rigarec = "REC " + "|||" + canale + "!$!" + listalettac[indice];
                                                        bool aggiungi = true;
                                                        try
                                                        {
                                                            StreamReader sr = new StreamReader(Program.pr + "\\" + cartella + "\\canaliagg.txt", true);
                                                            string contenuto = sr.ReadToEnd();
                                                            sr.Close();
                                                            // The append is skipped only when the file already
                                                            // contains both strings somewhere; they don't need
                                                            // to be adjacent. A missing file makes the reader
                                                            // throw, which leaves aggiungi true, and the append below
                                                            // then creates the file.
                                                            if (contenuto.IndexOf(rigaprogramma) >= 0 && contenuto.IndexOf(rigarec) >= 0)
                                                            {
                                                                aggiungi = false;
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            //non aprendo vuol dire che non c'è
                                                        }
                                                        if (aggiungi)
                                                        {
                                                            // Appends both lines. The true argument opens the
                                                            // file in append mode and creates it when it is
                                                            // missing.
                                                            StreamWriter sr = new StreamWriter(Program.pr + "\\" + cartella + "\\canaliagg.txt", true);
                                                            sr.WriteLine(rigaprogramma);
                                                            sr.WriteLine(rigarec);
                                                            sr.Close();
                                                        }
                                                    }
                                                    else 
                                                    {
                                                        string nomefile = "";
                                                        // Only the values 1 to 6 reach this branch, so
                                                        // nomefile always gets one of these names.
                                                        switch(numerocanale)
                                                        {
                                                            case 1:
                                                                nomefile = "\\rai1.txt";
                                                                break;
                                                            case 2:
                                                                nomefile = "\\rai2.txt";
                                                                break;
                                                            case 3:
                                                                nomefile = "\\rai3.txt";
                                                                break;
                                                            case 4:
                                                                nomefile = "\\quattro.txt";
                                                                break;
                                                            case 5:
                                                                nomefile = "\\cinque.txt";
                                                                break;
                                                            case 6:
                                                                nomefile = "\\italia.txt";
                                                                break;
                                                        }
                                                        string rigaprogramma = ora + " " + programma + "    |||" + fine;
                                                        // For these channels the record line is just "REC ".
                                                        // Once the programme line is in the file, any record
                                                        // line anywhere in it satisfies the check below, and
                                                        // the append is skipped.
                                                        string rigarec = "REC ";
                                                        bool aggiungi = true;
                                                        try
                                                        {
                                                            StreamReader sr = new StreamReader(Program.pr + "\\" + cartella + nomefile);
                                                            string contenuto = sr.ReadToEnd();
                                                            sr.Close();
                                                            if (contenuto.IndexOf(rigaprogramma) >= 0 && contenuto.IndexOf(rigarec) >= 0)
                                                            {
                                                                aggiungi = false;
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            //non aprendo vuol dire che non c'è
                                                        }
                                                        if (aggiungi)
                                                        {
                                                            StreamWriter sr = new StreamWriter(Program.pr + "\\" + cartella + nomefile, true);
                                                            sr.WriteLine(rigaprogramma);
                                                            sr.WriteLine(rigarec);
                                                            sr.Close();
                                                        }
                                                    }
                                                }
                                                catch 
                                                {
                                                    if (tentativi < 100) riprova = true;
                                                    tentativi++;
                                                    //problema scrittura di file
                                                }
                                            }
                                            else
                                            {
                                                //sono interruzioni pubblicitarie o pause
                                            }
                                        }
                                        catch
                                        {
                                            //problema di trasformazione di riga
                                        }
                                    }
                                }
                            }
                        }
                        // Same "-->" matching as for recording, here with the extraspecialtv
                        // keywords, collecting the lines for the alert dialog.
                        foreach (string riga in listarisultatiperora)
                        {
                            if (riga.IndexOf("-->") >= 0)
                            {
                                string testo = riga.Substring(riga.IndexOf("-->"));
                                foreach (string parola in extra)
                                {
                                    if (testo.ToLowerInvariant().IndexOf(parola.ToLowerInvariant()) >= 0) extra2.Add(riga);
                                }
                            }
                        }
                        // extra is reused for the lines still to be shown after the check against
                        // extra5.
                        extra.Clear();
                        if (extra2.Count > 0)
                        {
                            try
                            {
                                // avvisioggi is read only when something matched, with one key per
                                // line in the form built below. A missing file leaves extra5
                                // empty, and every match then counts as new.
                                StreamReader sr = new StreamReader(Program.pr + "\\avvisioggi");
                                string linea = "";
                                while ((linea = sr.ReadLine()) != null)
                                {
                                    extra5.Add(linea);
                                }
                                sr.Close();
                            }
                            catch
                            {
                            }
                            foreach (string riga in extra2)
                            {
                                bool nuovo = true;
                                DateTime cr = DateTime.Now;
                                foreach (string avviso in extra5)
                                {
                                    string chiave = cr.Day.ToString() + "//" + cr.Month.ToString() + "//" + cr.Year.ToString() + " " + riga;
                                    if (chiave == avviso) nuovo = false;
                                }
                                if (nuovo) extra.Add(riga);
                            }
                            if (extra.Count > 0)
                            {
                                // ShowDialog blocks this loop until the dialog closes, so the wait
                                // below starts only afterwards.
                                RICORDA r = new RICORDA();
                                foreach (string riga in extra)
                                {
                                    r.listBox1.Items.Add(riga);
                                }
                                if (r.listBox1.Items.Count > 0) r.ShowDialog();
                            }
                        }
                        // Ten one-minute sleeps give a pause of about ten minutes between passes,
                        // on top of the time the pass itself takes.
                        for (int iv = 0; iv < 10; iv++) 
                        {
                            Thread.Sleep(60000);
                        }
                    }
                    catch 
                    {
                        //problemi generali
                    }
                }
            }
            catch
            {
                //problemi generali
            }
        }



    }
}
