using System.Windows.Forms;

namespace ZeroItaTV
{
    /// <summary>
    /// The list whose selection the workers set from their own threads. Under Mono a selection
    /// that scrolls the list, set from another thread, waits for an X event that the window's own
    /// thread takes first, and the program locks up: the change is handed to the window's thread.
    /// </summary>
    public class Lista : ListBox
    {
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(delegate { base.SelectedIndex = value; }));
                else
                    base.SelectedIndex = value;
            }
        }
    }
}
