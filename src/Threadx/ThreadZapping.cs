/*
 * Runs a channel-zapping window from background loops. apriopz and chiudiopz animate the Zapping
 * form taller or shorter while groupBox4 is locked. vai steps through listBox1 entries, in order
 * or at random depending on radioButton3, and shows each one for the number of seconds chosen in
 * comboBox1. For most entries it looks up the name in nuovicanali.txt under Program.pr and plays
 * the following line either in TVweb or in the vlc executable. vlc processes it started are found
 * by comparing process snapshots, and are killed when time runs out or when an exception ends the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Diagnostics;

namespace ZeroItaTV.Threadx
{
    class ThreadZapping
    {
        /// <summary>
        /// The form whose controls every method reads and changes; set once by the constructor.
        /// </summary>
        Zapping mio;
        public ThreadZapping(Zapping m)
        {
            mio = m;
        }
        public void apriopz()
        {
            try
            {
                // groupBox4 stays disabled while the window resizes and is re-enabled on both the
                // normal and the exception path.
                mio.groupBox4.Enabled = false;
                mio.listBox1.Size = new Size(mio.listBox1.Size.Width,69);
                // Each step adds 3 to the height and moves the top up by 3, so the bottom edge
                // stays put. Starting from 147, the loop runs 97 times and stops at 438.
                while (mio.Size.Height < 438)
                {
                    mio.Location = new Point(mio.Location.X, mio.Location.Y - 3);
                    mio.Size = new Size(mio.Size.Width, mio.Size.Height + 3);
                    Thread.Sleep(1);
                }
                mio.groupBox4.Enabled = true;

            }
            catch (Exception)
            {
                // On any failure the form is snapped to its open size without moving it.
                mio.Size = new Size(457, 437);
                mio.groupBox4.Enabled = true;

            }
        }
        public void chiudiopz()
        {
            try
            {
                mio.groupBox4.Enabled = false;
                mio.listBox1.Size = new Size(mio.listBox1.Size.Width,17);
                // Mirror of apriopz: the top moves down 3 while the height drops 3. From 438 it
                // takes 97 steps to reach 147.
                while (mio.Size.Height > 148)
                {
                    mio.Location = new Point(mio.Location.X, mio.Location.Y + 3);
                    mio.Size = new Size(mio.Size.Width, mio.Size.Height - 3);
                    Thread.Sleep(1);
                }
                mio.groupBox4.Enabled = true;
            }
            catch (Exception)
            {
                mio.Size = new Size(457, 147);
                mio.groupBox4.Enabled = true;
            }
        }
        public void vai()
        {
            // Waits 2 seconds before starting, then takes a first process snapshot for telling new
            // vlc processes from existing ones.
            Thread.Sleep(2000);
            Process[] VCompare = Process.GetProcesses();
            

            try
            {
                // Starts from the selected entry. If nothing is selected, the ToString call on
                // SelectedItem throws, and the empty catch leaves x at 0.
                int x = 0;
                try
                {
                    if (!string.IsNullOrEmpty(mio.listBox1.SelectedItem.ToString()))
                        x = mio.listBox1.SelectedIndex;
                }
                catch (Exception) { }
                
                // The loop has no exit of its own; only an exception leaves it, through the outer
                // catch.
                while (true)
                {
                    
                    Thread.Sleep(1000);
                    if (mio.radioButton3.Checked)
                    {
                        Random irandom = new Random();
                        // In random mode a new index in [0, Count) is drawn on every pass. With an
                        // empty list Next(0) returns 0, and Items[0] then throws.
                        x = irandom.Next(mio.listBox1.Items.Count);
                    }
                    string canale = mio.listBox1.Items[x].ToString();

                    // In sequence mode the index advances after the current entry is read and
                    // wraps to 0 past the end; with 3 entries x goes 0, 1, 2, 0.
                    if (!mio.radioButton3.Checked)
                    {
                        x++;
                    }
                    if (x >= mio.listBox1.Items.Count)
                        x = 0;
                    mio.listBox1.SelectedItem = canale;
                    // Nothing is played for these six entries, so the loop moves on to the next
                    // one after only the 1-second wait.
                    if (canale != "(Rai) Rai 1" && canale != "(Rai) Rai 2" && canale != "(Rai) Rai 3" && canale != "(Mediaset) Italia 1"
                                    && canale != "(Mediaset) Canale 5" && canale != "(Mediaset) Rete 4")
                    {
                        StreamReader stream1 = null;
                        try
                        {
                            // The file is read as pairs: a line equal to the channel name, then
                            // the line holding its link. Reading continues after a match, so every
                            // matching pair is played in turn.
                            stream1 = new StreamReader(Program.pr + "\\nuovicanali.txt");
                            string line = "";
                            while ((line = stream1.ReadLine()) != null)
                            {
                                if (line == canale)
                                {
                                    string linkvlc = stream1.ReadLine();
                                    // A link containing the "|<-->|" marker is cut to the text
                                    // after its last ">|" and opened in TVweb; any other link is
                                    // passed to vlc.
                                    if (linkvlc.IndexOf("|<-->|") >= 0)
                                    {
                                        linkvlc = linkvlc.Substring(linkvlc.LastIndexOf(">|") + 2);
                                        
                                        mio.mio.TVweb.guarda(linkvlc);

                                        mio.mio.TVweb.Show();
                                        mio.mio.TVweb.Opacity = 1;
                                        // Waits one second per count, rereading comboBox1 each
                                        // second so a changed duration applies during playback.
                                        // Lowering it below the elapsed count ends the wait. A
                                        // missing or non-numeric selection throws into the empty
                                        // catch, which abandons the file for this channel.
                                        int combot = int.Parse(mio.comboBox1.SelectedItem.ToString());
                                        int contatore = 0;
                                        
                                        while (contatore < combot)
                                        {
                                            contatore++;
                                            combot = int.Parse(mio.comboBox1.SelectedItem.ToString());
                                            Thread.Sleep(1000);
                                        }
                                        // While pausa is set, the current channel stays on screen.
                                        while (mio.pausa)
                                            Thread.Sleep(1000);
                                        mio.mio.TVweb.Hide();
                                        mio.mio.TVweb.Opacity = 0;
                                        // Navigating to an empty address clears the page before
                                        // the next channel.
                                        mio.mio.TVweb.webBrowser1.Navigate("");
                                    }
                                    else
                                    {

                                        mio.mio.TVweb.Hide();
                                        mio.mio.TVweb.Opacity = 0;
                                        mio.mio.TVweb.webBrowser1.Navigate("");
                                        
                                        // Taken just before launching vlc, so the comparison below
                                        // isolates the processes that appeared since.
                                        VCompare = Process.GetProcesses();

                                        // checkBox1 on the owner form adds the "-f" argument.
                                        if(mio.mio.checkBox1.Checked)
                                            Process.Start(mio.mio.vlc, "-f " + linkvlc);
                                        else
                                            Process.Start(mio.mio.vlc, linkvlc);
                                        Process[] VCompare2 = Process.GetProcesses();
                                        bool startedaproc = false;
                                        Process ProcessoAper = null;
                                        // A process counts as new when its name contains "vlc" and
                                        // its Id is absent from the earlier snapshot. If several
                                        // qualify, the last one enumerated is kept.
                                        foreach (Process Proces2 in VCompare2)
                                        {
                                            bool staiapris = false;
                                            if (Proces2.ProcessName.IndexOf("vlc") >= 0)
                                            {
                                                foreach (Process Proces1 in VCompare)
                                                {
                                                    if (Proces2.Id == Proces1.Id)
                                                    {
                                                        staiapris = true;
                                                    }
                                                }
                                                if (!staiapris)
                                                {
                                                    startedaproc = true;
                                                    ProcessoAper = Proces2;
                                                }
                                            }
                                        }
                                    
                                        int combot = int.Parse(mio.comboBox1.SelectedItem.ToString());
                                        int contatore = 0;

                                        while (contatore < combot)
                                        {
                                            contatore++;
                                            combot = int.Parse(mio.comboBox1.SelectedItem.ToString());
                                            Thread.Sleep(1000);
                                        }
                                        while (mio.pausa)
                                            Thread.Sleep(1000);
                                        // Only the process found by the comparison is killed; if
                                        // none qualified, the vlc that was launched keeps running.
                                        if (startedaproc)
                                        {
                                            ProcessoAper.Kill();
                                            
                                        }

                                        
                                    }
                                }
                            }
                        }
                        catch { }
                        finally { if (stream1 != null) stream1.Close(); }
                    }
                    // Also holds the loop between channels while pausa is set.
                    while (mio.pausa)
                        Thread.Sleep(1000);
                }
            }
            catch (Exception)
            {
                try
                {
                    // TVweb is hidden only when avantiindi is false.
                    if (!mio.avantiindi)
                    {
                        mio.mio.TVweb.Hide();
                        mio.mio.TVweb.Opacity = 0;
                    }
                    else
                    {
                        mio.avantiindi = true;
                    }

                    mio.mio.TVweb.webBrowser1.Navigate("");
                    // Repeats the comparison against VCompare, which is the last pre-launch
                    // snapshot or the one taken at the start. The empty catch swallows any error
                    // in this cleanup.
                    Process[] VCompare2 = Process.GetProcesses();
                    bool startedaproc = false;
                    Process ProcessoAper = null;
                    foreach (Process Proces2 in VCompare2)
                    {
                        bool staiapris = false;
                        if (Proces2.ProcessName.IndexOf("vlc") >= 0)
                        {
                            foreach (Process Proces1 in VCompare)
                            {
                                if (Proces2.Id == Proces1.Id)
                                {
                                    staiapris = true;
                                }
                            }
                            if (!staiapris)
                            {
                                startedaproc = true;
                                ProcessoAper = Proces2;
                            }
                        }
                    }
                    if (startedaproc)
                    {
                        ProcessoAper.Kill();
                    }
                }
                catch { }
            }
        }
    }
}
