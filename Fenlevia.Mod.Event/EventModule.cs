/*
 * Registers the module's two process stations, a signal control station and then an event station,
 * each given the module's Type as its runtime engine.
 */
using System;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Event
{
	internal class EventDescription
	{
		public String Message;
		public String AudioFile;
		public String Command;
		public String CommandParam;
		public int OutputTarget;
		public int Priority;
	}

	public class EventModule : Module
	{
		public EventModule()
			: base()
		{
			Identifier = "Event (Module)";
			Type = "Module";
			ParentType = "General";

			ProcessStation ctrlStation = new SignalControlPS();
			ctrlStation.RuntimeEngine = Type;
			this.RegStation(ctrlStation);

			ProcessStation ps = new EventPS();
			ps.RuntimeEngine = Type;
			this.RegStation(ps);
		}
	}
}
