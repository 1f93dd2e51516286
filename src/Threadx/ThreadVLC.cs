/*
 * Looks for vlc.exe under the root of the drive that holds the desktop and hands its path to the
 * form. vai walks each top-level folder through vlctrova; the shared trovato flag stops further
 * descent after a match and, if never set, brings up the download prompt.
 */
using System;
using System.IO;
namespace ZeroItaTV.Threadx
{
	class ThreadVLC
	{
		Form1 mio;
		bool trovato = false;
		public ThreadVLC(Form1 m)
		{
			mio = m;
		}
		void vlctrova(string cartella)
		{
			// Any exception, such as a denied folder, silently abandons just this folder.
			try {
				string temp;
				FileInfo inf;
				string[] files = System.IO.Directory.GetFiles(cartella);
				for(int i=0;i< files.Length;i++) {
					temp = files[i];
					inf = new FileInfo(temp);
					if(inf.Name.ToLowerInvariant().CompareTo("vlc.exe") == 0) {
						mio.vlc = temp;
						trovato = true;
						mio.scrivivlc(temp);
					}
				}
				if (!trovato) {
					string[] dirz = System.IO.Directory.GetDirectories(cartella);
					for (int i = 0; i < dirz.Length; i++) {
						temp = dirz[i];
						// The test is on the full path, so once a parent contains "video" or
						// "vlc", every deeper subfolder qualifies too.
						if ((temp.ToLowerInvariant().IndexOf("video") >= 0)
							|| (temp.ToLowerInvariant().IndexOf("vlc") >= 0)) {
							vlctrova(temp);
						}
					}
				}
			} catch { }
		}
		public void vai()
		{
			string desktop= System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
			// Keeps the text up to the first backslash, so C:\Users\a\Desktop becomes C:\.
			desktop= desktop.Substring(0,desktop.IndexOf("\\")+1);
			string temp;
			string[] dirs = System.IO.Directory.GetDirectories(desktop);
			for(int i=0;i< dirs.Length;i++) {
				temp= dirs[i];
				vlctrova(temp);
			}
			if (!trovato) {
				if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Il programma non ha trovato vlc, si vuole scaricarlo? (se lo si ha gia installato in 1 directory particolare si puo' settare manualmente", "Attenzione", System.Windows.Forms.MessageBoxButtons.YesNo)) {
					System.Diagnostics.Process.Start("http://www.videolan.org/vlc/");
					System.Windows.Forms.MessageBox.Show("Ricordati di chiudere e riaprire il programma dopo aver installato VLC oppure setta manualmente la direcotry di installazione di VLC");
				}
			}
		}
	}
}
