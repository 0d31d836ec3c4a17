/*
 * Gives the project a Computer object with a public parameterless constructor; warning 1591, about
 * public members without XML documentation, is off for this file and restored at its end.
 */
#pragma warning disable 1591

namespace VCFs2CSV.My {
    
    
    // Module MyComputer
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : Microsoft.VisualBasic.Devices.Computer {
        
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer() : 
                base() {
        }
    }
}

#pragma warning restore 1591
