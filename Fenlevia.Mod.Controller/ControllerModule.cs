using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Controller
{
    /// <summary>
    /// Controller stations
    /// </summary>
    public class ControllerModule : Module
    {
        public ControllerModule()
        {
            Identifier = "Controller module";
            // The station's RuntimeEngine is taken from Type, so Type is set first.
            Type = "Module";
            ParentType = "General";
            ProcessStation ps = new TwoLevelControllerPS();
            ps.RuntimeEngine = Type;
            RegStation(ps);
        }
    }
}
