/*
 * Sets this module's identity strings and registers eleven calculation process stations. Each
 * station gets the module's Type as its runtime engine before it is registered.
 */
using System;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;
namespace Fenlevia.Mod.Calculation
{
    /// <summary>
    /// Calculation stations
    /// </summary>
    public class CalculationModule : Module
    {
        /// <summary>
        /// Module constructor
        /// </summary>
        public CalculationModule()
        {
            // Module id
            Identifier = "Calculation module";
            // Type must be set before the registrations below, since each station copies it into
            // RuntimeEngine; set later, stations would keep the earlier Type value.
            Type = "Module";
            ParentType = "General";
            // Stations registration
            ProcessStation ps;
            // One variable is reused; each station is created, stamped with RuntimeEngine and then
            // registered, in that order.
            ps = new ScalingPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            ps = new SignalDelayPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            ps = new SignalConvertPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            ps = new MovingMeanPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            ps = new MeanNPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            ps = new ElectricityPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            ps = new SampleRatePS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            ps = new MultiplexerPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            ps = new DemultiplexerPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            ps = new BitExtractionPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
            // A new station is added by repeating these three steps.
            ps = new BitGroupingPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
        }
    }
}
