/*
 * Drives the designer's main form end to end: the palette, placing and wiring stations on the
 * canvas, scheme validation, and saving and reopening a file. Validation is checked against an
 * equivalent document built directly with the SDK, so the form must list exactly the SDK's texts
 * in the same order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Fenlevia.Designer;
using Fenlevia.Mod.Event;
using Fenlevia.Scheme.Sdk;
using Xunit;

namespace Fenlevia.Tests
{
    public class DesignerTests
    {
        [Fact]
        public void PalettePlacesWiresValidatesAndReopensAsTheSdk()
        {
            MainForm form = new MainForm(Program.Modules());
            Canvas canvas = form._canvas;
            // The palette must list every station of every module, in module order.
            Assert.Equal(Program.Modules().SelectMany(m => m.Stations).Cast<WorkPS>().Select(ps => ps.Type), canvas.Palette.Select(ps => ps.Type));
            WorkPS paletteEvent = canvas.Palette.Single(ps => ps.Type == "Fenlevia.Event.PS");
            WorkPS control = canvas.Place(canvas.Palette.Single(ps => ps.Type == "Fenlevia.Event.PS.Ctrl"), new Point(0, 100));
            WorkPS evt = canvas.Place(paletteEvent, new Point(100, 100));
            // Placing the event station a second time throws.
            Assert.Throws<InvalidOperationException>(() => canvas.Place(paletteEvent, Point.Empty));
            Assert.True(canvas.Wire(control.OutputPorts[0].Location, evt.InputPorts[0].Location));
            form.ValidateScheme();

            Document doc = new Document();
            EventModule module = new EventModule();
            doc.Connect(Scheme.Place(doc, module, "Fenlevia.Event.PS.Ctrl").OutputPorts[0], Scheme.Place(doc, module, "Fenlevia.Event.PS").InputPorts[0]);
            // The same two stations wired in a plain document give the messages the form is
            // expected to show.
            Assert.Equal(doc.Validate().Select(i => i.Text), form._messages.Items.Cast<string>());

            string file = Path.GetTempFileName();
            canvas.Document.Save(file);
            canvas.Open(file);
            Assert.Single(canvas.Document.Connections);
            // After reopening, each station is sited on the canvas and output ports get their
            // context menus again.
            Assert.All(canvas.Document.Stations, ps => Assert.Same(canvas, ps.Site));
            Assert.NotNull(canvas.Document.Stations[0].OutputPorts[0].ContextMenuStrip);
            File.Delete(file);
        }
    }
}
