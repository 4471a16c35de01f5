[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.ResXFileCodeGenerator", "11.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class ResourceLocator {
    public ResourceLocator() {
    }
}
