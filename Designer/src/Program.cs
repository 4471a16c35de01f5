/*
 * Starts the designer with visual styles on and runs a MainForm built from the list that Modules
 * returns. Modules creates new instances on each call, so two calls never share module objects.
 */
using System;
using System.Windows.Forms;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Designer
{
    public static class Program
    {
        /// <summary>
        /// The modules whose stations fill the palette; a module part joins with one line here.
        /// </summary>
        public static Module[] Modules()
        {
            return new Module[]
            {
                new Fenlevia.Mod.Analysis.AnalysisModule(),
                new Fenlevia.Mod.Calculation.CalculationModule(),
                new Fenlevia.Mod.Controller.ControllerModule(),
                new Fenlevia.Mod.Event.EventModule(),
                new Fenlevia.Mod.FGen.FGenModule(),
                new Fenlevia.Mod.Statistics.StatisticsModule(),
            };
        }

        [STAThread]
        public static void Main()
        {
            // Visual styles are enabled before the form on the next line creates its controls, so
            // those controls take the styled look.
            Application.EnableVisualStyles();
            Application.Run(new MainForm(Modules()));
        }
    }
}
