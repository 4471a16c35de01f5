using System;

using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.FGen
{
    /// <summary>
    /// A classe que implementa <c>FGenModule</c> é uma classe
    /// para modelo de representação de módulo no editor
    /// </summary>
    public class FGenModule:Module
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FGenModule()     
        {            
            Identifier = "Function Generator Module";
            Type = "Module";
            ParentType = "General";

            // Stations are registered when the module is constructed.
            ProcessStation ps = new FunctionGenPS();
            // The station's runtime engine takes this module's Type value, so Type must already be
            // assigned above; reordering would leave it unset.
            ps.RuntimeEngine = Type;

            // Registra especificacões desta estacão
            RegStation(ps);
        }
    }
}
