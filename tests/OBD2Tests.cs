/*
 * Tests the OBD2 trouble code view: how raw values become code rows, the context menu commands for
 * clearing and copying, and adding values from another thread. OnPanel hosts the control on a
 * shown form on its own STA thread, which the clipboard needs, and rethrows any failure on the
 * test thread. Added rows appear only after the message loop runs, so Add pumps
 * Application.DoEvents. The view keeps each code once, and rows alternate Beige and White from the
 * top.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fenlevia.Visual.OBD2;
using Xunit;

namespace Fenlevia.Tests
{
    public class OBD2Tests
    {
        // The control on a shown form, as a panel holds it; run on an STA thread for the clipboard.
        static void OnPanel(Action<OBD2DTCView, ListView> body)
        {
            // A failure on the STA thread is captured here and rethrown, wrapped, after Join, so
            // xUnit sees it.
            Exception error = null;
            Thread t = new Thread(() =>
            {
                try
                {
                    using (Form form = new Form())
                    {
                        OBD2DTCView ctl = new OBD2DTCView();
                        form.Controls.Add(ctl);
                        form.Show();
                        body(ctl, (ListView)ctl.Controls[0]);
                    }
                }
                catch (Exception e) { error = e; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception("on the panel", error);
        }

        static void Add(OBD2DTCView ctl, params double[] values)
        {
            foreach (double v in values) ctl.AddValue(v, "dtc");
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks a context menu item by index, or one of its submenu items when sub is given.
        /// </summary>
        static void Click(ListView view, int item, int sub = -1)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)view.ContextMenuStrip.Items[item];
            (sub < 0 ? mi : mi.DropDownItems[sub]).PerformClick();
        }

        /// <summary>
        /// Column 2 holds the formatted code.
        /// </summary>
        static string[] Codes(ListView view) => view.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();

        static Color[] Colors(ListView view) => view.Items.Cast<ListViewItem>().Select(i => i.BackColor).ToArray();

        /// <summary>
        /// Builds the clipboard text expected for the given rows: cells joined by tabs, each row
        /// ending in CRLF.
        /// </summary>
        static string Text(params ListViewItem[] rows) =>
            string.Concat(rows.Select(r => string.Join("\t", r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)) + "\r\n"));

        [Fact]
        public void AddValueShowsEachCodeOnceFormattedAndDescribed()
        {
            OnPanel((ctl, view) =>
            {
                // 768.9 and 768 both become P0300 and show once, 10 becomes P000A in hex, 0x4123
                // becomes C0123, and 0.5 gives no row.
                Add(ctl, 768.9, 0.5, 768, 10, 0x4123);
                Assert.Equal(new[] { "P0300", "P000A", "C0123" }, Codes(view));
                ListViewItem row = view.Items[0];
                Assert.Equal("dtc", row.SubItems[0].Text);
                Assert.StartsWith("[", row.SubItems[1].Text);
                Assert.Equal("Random/Multiple Cylinder Misfire Detected", row.SubItems[3].Text);
                Assert.Equal("'A' Camshaft Position Slow Response Bank 1", view.Items[1].SubItems[3].Text);
                // Codes with no known description leave column 3 empty.
                Assert.Equal("", view.Items[2].SubItems[3].Text);
                Assert.Equal(new[] { Color.Beige, Color.White, Color.Beige }, Colors(view));
            });
        }

        [Fact]
        public void ClearAndClearSelectionLetCodesComeBack()
        {
            OnPanel((ctl, view) =>
            {
                Add(ctl, 1, 2, 3);
                Click(view, 0, 0);
                Assert.Empty(view.Items);
                Add(ctl, 1, 2, 3, 4);
                view.Items[0].Selected = true;
                view.Items[2].Selected = true;
                // Clearing the selection removes P0001 and P0003. Adding 4 again is ignored
                // because it is still shown, while 1 comes back as a new row and the stripes are
                // redone.
                Click(view, 1, 0);
                Add(ctl, 4, 1);
                Assert.Equal(new[] { "P0002", "P0004", "P0001" }, Codes(view));
                Assert.Equal(new[] { Color.Beige, Color.White, Color.Beige }, Colors(view));
            });
        }

        [Fact]
        public void ClearDropsQueuedRowsAndAddsFromAnotherThreadKeepStripes()
        {
            OnPanel((ctl, view) =>
            {
                ctl.AddValue(5, "dtc");
                // Clearing before the message loop runs drops the queued row, and code 5 can still
                // be added afterwards.
                ctl.Clear();
                Add(ctl, 5);
                Assert.Equal(new[] { "P0005" }, Codes(view));

                Exception error = null;
                Thread worker = new Thread(() =>
                {
                    try { for (int i = 1; i <= 50; i++) ctl.AddValue(i, "sensor"); }
                    catch (Exception e) { error = e; }
                });
                worker.Start();
                // The clears race with the worker's adds, and the final pass re-adds 1 to 50 on
                // the UI thread, so each code appears exactly once.
                while (worker.IsAlive)
                {
                    ctl.Clear();
                }
                Add(ctl, Enumerable.Range(1, 50).Select(i => (double)i).ToArray());
                Assert.Null(error);
                Assert.Equal(50, Codes(view).Distinct().Count());
                Assert.Equal(Enumerable.Range(0, 50).Select(i => i % 2 == 0 ? Color.Beige : Color.White), Colors(view));
            });
        }

        [Fact]
        public void CopyPutsRowsOnClipboardOnlyWhenThereAreAny()
        {
            OnPanel((ctl, view) =>
            {
                Clipboard.SetText("before");
                // Copy all (item 3) on an empty view and copy selected (item 4) with no selection
                // both leave the clipboard unchanged.
                Click(view, 3);
                Add(ctl, 1, 2);
                Click(view, 4);
                Assert.Equal("before", Clipboard.GetText());
                Click(view, 3);
                Assert.Equal(Text(view.Items[0], view.Items[1]), Clipboard.GetText());
                view.Items[1].Selected = true;
                Click(view, 4);
                Assert.Equal(Text(view.Items[1]), Clipboard.GetText());
            });
        }
    }
}
