/*
 * Draws a scheme's stations, ports and connections and turns mouse and key input into edits of the
 * shared Document. A left press decides the gesture: on an output port it starts a wire, on a
 * station it starts a move, and on empty space it places the pending palette station. The matching
 * moves and release finish the gesture through MoveBy or Wire. Double clicks and context menu
 * choices hand the edit to the station or port and then fire the document's change event, whose
 * handler repaints. Hit tests take the last match in the stations' order, which is the station
 * drawn on top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Designer
{
    /// <summary>
    /// Shows the scheme and is the Site of its stations. A click on an empty spot places the palette
    /// station chosen last; dragging moves a station, or wires an output port to the input dropped on.
    /// </summary>
    public class Canvas : Control
    {
        private Document _document;
        /// <summary>
        /// The station outlined in red and the target of F1, Delete and drags; it is cleared
        /// whenever the document is replaced.
        /// </summary>
        private WorkPS _selected;
        /// <summary>
        /// The output port a wire drag started from; it is non-null only between a left press on
        /// that port and the next release or double click.
        /// </summary>
        private Port _wireFrom;
        /// <summary>
        /// The last mouse position seen; a move applies the difference from it, so it must be
        /// updated after every step.
        /// </summary>
        private Point _mouse;
        private bool _moving;

        public Canvas()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Palette = new List<WorkPS>();
            // Goes through the setter, so the empty document also gets its change handler and is
            // painted.
            Document = new Document();
        }

        /// <summary>
        /// Prototypes filled in by the form: Place copies them through NewInstance, and Open looks
        /// up saved station types here.
        /// </summary>
        public List<WorkPS> Palette { get; private set; }

        /// <summary>
        /// Set by a palette click and consumed by the next left press on empty canvas, so each
        /// choice places at most one station.
        /// </summary>
        public WorkPS Pending { get; set; }

        public Document Document
        {
            get { return _document; }
            set
            {
                _document = value;
                // Every change the document raises repaints the canvas.
                _document.Changed += delegate { Invalidate(); };
                // Stations of the new document get this control as their Site, as Place gives it
                // to new ones.
                foreach (WorkPS station in value.Stations)
                    station.Site = this;
                _selected = null;
                Invalidate();
            }
        }

        /// <summary>
        /// Places a new instance of a palette station; a refused singleton throws the SDK's
        /// InvalidOperationException.
        /// </summary>
        public WorkPS Place(WorkPS paletteStation, Point location)
        {
            // The palette station stays a prototype and the scheme gets a fresh instance, so the
            // palette entry itself never joins the scheme.
            WorkPS station = paletteStation.NewInstance();
            station.Site = this;
            Document.AddStation(station, location);
            return station;
        }

        public bool Wire(Point from, Point to)
        {
            // Both ends are found by hit test, and Connect decides whether the pair may be joined;
            // a miss at either point returns false without touching the document.
            Port output = PortAt(from), input = PortAt(to);
            return output != null && input != null && Document.Connect(output, input);
        }

        public void Open(string fileName)
        {
            // Each saved type is rebuilt from the first palette station of that type; a type with
            // no palette entry gives null to Document.Open. The result replaces the document
            // through the setter.
            Document = Document.Open(fileName, type => Palette.Where(ps => ps.Type == type).Select(ps => ps.NewInstance()).FirstOrDefault());
        }

        // A port is drawn between its location and its station's edge.
        private static Rectangle PortRect(Port port)
        {
            // With a PortWidth of 8, an input at (100, 50) gives the square (100, 46, 8, 8), right
            // of its location; an output at the same point gives (92, 46, 8, 8), left of it.
            int width = port.Station.PortWidth;
            return new Rectangle(port.IsInput ? port.Location.X : port.Location.X - width, port.Location.Y - width / 2, width, width);
        }

        private Port PortAt(Point point)
        {
            // Two pixels of slack on each side make small ports easier to hit, and LastOrDefault
            // picks the port of the station painted last, which is the one on top.
            return Document.Stations.SelectMany(ps => ps.AllPorts()).LastOrDefault(port => Rectangle.Inflate(PortRect(port), 2, 2).Contains(point));
        }

        private WorkPS StationAt(Point point)
        {
            return Document.Stations.LastOrDefault(ps => ps.Rectangle.Contains(point));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Connections are drawn first, so stations and their ports paint over the line ends.
            foreach (Connection connection in Document.Connections)
                g.DrawLine(Pens.Black, connection.From.Location, connection.To.Location);
            // The wire being dragged runs from its output port to the pointer.
            if (_wireFrom != null)
                g.DrawLine(Pens.Gray, _wireFrom.Location, _mouse);
            foreach (WorkPS station in Document.Stations)
            {
                g.DrawImage(station.Symbol, station.Rectangle);
                g.DrawRectangle(station == _selected ? Pens.Red : Pens.Black, station.Rectangle);
                g.DrawString(station.Text, Font, Brushes.Black, station.Rectangle.Left, station.Rectangle.Bottom + 2);
                foreach (Port port in station.AllPorts())
                    g.FillRectangle(port.ConnectorBrush, PortRect(port));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus lets Delete and F1 reach OnKeyDown.
            Focus();
            _mouse = e.Location;
            Port port = PortAt(e.Location);
            // A right press only opens the port's menu; it starts neither a wire nor a move.
            if (e.Button == MouseButtons.Right)
            {
                if (port != null && port.ContextMenuStrip != null)
                    ShowMenu(port.ContextMenuStrip, e.Location);
                return;
            }
            // Order matters: a port wins over the station under it, and only output ports start
            // wires, so a press on an input port falls through to the station test. That test's
            // assignment also clears the selection when the press misses every station.
            if (port != null && !port.IsInput)
                _wireFrom = port;
            else if ((_selected = StationAt(e.Location)) != null)
                _moving = true;
            else if (Pending != null)
            {
                // Pending is cleared before placing, so a refused singleton is not tried again on
                // the next click.
                WorkPS station = Pending;
                Pending = null;
                try
                {
                    _selected = Place(station, e.Location);
                }
                catch (InvalidOperationException ex)
                {
                    MessageBox.Show(this, ex.Message, Text);
                }
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Moves by the step since the last event: a drag from x 10 through 14 to 20 moves the
            // station by 4, then by 6.
            if (_moving)
                _selected.MoveBy(e.X - _mouse.X, e.Y - _mouse.Y);
            _mouse = e.Location;
            if (_moving || _wireFrom != null)
                Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Joins the drag's start port to whatever port lies under the release; a miss adds
            // nothing.
            if (_wireFrom != null)
                Wire(_wireFrom.Location, e.Location);
            _wireFrom = null;
            _moving = false;
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // The first click's press may have started a wire or a move, so both are dropped here.
            _wireFrom = null;
            _moving = false;
            Port port = PortAt(e.Location);
            WorkPS station = StationAt(e.Location);
            // Port before station, as in OnMouseDown; a double click on empty space changes
            // nothing and fires no change.
            if (port != null)
                port.Station.OnPortDoubleClick(port);
            else if (station != null)
                station.ShowProperties();
            else
                return;
            // The port or station handler may have edited the scheme, so listeners are told and
            // the canvas repaints.
            Document.FireDocumentChanged();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Keys act only on a selected station.
            if (_selected == null)
                return;
            if (e.KeyCode == Keys.F1)
                _selected.OnHelpRequested();
            else if (e.KeyCode == Keys.Delete)
            {
                Document.RemoveStation(_selected);
                _selected = null;
            }
        }

        private void ShowMenu(ContextMenuStrip menu, Point location)
        {
            // Added after the station's own handlers, this one runs once their dialog has closed.
            foreach (ToolStripItem item in menu.Items)
            {
                // Removing first keeps one handler per item when the same menu is shown again, so
                // each click fires only one change.
                item.Click -= MenuItemClick;
                item.Click += MenuItemClick;
            }
            menu.Show(this, location);
        }

        private void MenuItemClick(object sender, EventArgs e)
        {
            Document.FireDocumentChanged();
        }
    }
}
