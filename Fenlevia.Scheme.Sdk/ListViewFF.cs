using System.Windows.Forms;

namespace Fenlevia.Utils
{
    /// <summary>
    /// A list view drawn double buffered, so that rows added often do not flicker.
    /// </summary>
    public class ListViewFF : ListView
    {
        public ListViewFF()
        {
            DoubleBuffered = true;
        }
    }
}
