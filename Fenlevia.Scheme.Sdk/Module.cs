using System.Collections.Generic;

namespace Fenlevia.Scheme.Sdk
{
    /// <summary>
    /// A station as a module registers it; RuntimeEngine names the runtime part that executes it.
    /// </summary>
    public abstract class ProcessStation
    {
        public string RuntimeEngine { get; set; }
    }

    /// <summary>
    /// A plug-in module: it registers its stations when it is constructed, and the program reads
    /// them from Stations.
    /// </summary>
    public class Module
    {
        private readonly List<ProcessStation> _stations = new List<ProcessStation>();

        public string Identifier { get; set; }

        public string Type { get; set; }

        public string ParentType { get; set; }

        public IList<ProcessStation> Stations
        {
            get { return _stations.AsReadOnly(); }
        }

        protected void RegStation(ProcessStation station)
        {
            _stations.Add(station);
        }
    }
}
