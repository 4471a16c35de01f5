using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Statistics
{
	/// <summary>
	/// Statistics stations
	/// </summary>
	public class StatisticsModule : Module
	{
		public const string PS_FES_TYPE = "Mp.Stat.PS.Fes";
		public const string MODULE_NAME = "mps-statistics";

		public StatisticsModule()
		{
			Identifier = "Statistics module";
			// The stations' RuntimeEngine is taken from Type, so Type is set first.
			Type = "Module";
			ParentType = "General";
			ProcessStation ps = new CounterPS();
			ps.RuntimeEngine = Type;
			RegStation(ps);
			ps = new FESPS();
			ps.RuntimeEngine = Type;
			RegStation(ps);
		}
	}
}
