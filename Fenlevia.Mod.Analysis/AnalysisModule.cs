/*
 * Registers the IFFT and IIR filter stations with this module, each with the module's Type as its
 * runtime engine.
 */
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Analysis
{
    /// <summary>
    /// Analysis stations
    /// </summary>
    public class AnalysisModule : Module
    {
        public AnalysisModule()
        {
            Identifier = "Analysis module";
            Type = "Module";
            ParentType = "General";
            ProcessStation ps;
            ps = new IFFTPs();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            ps = new IIRFilterPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
        }
    }
}
