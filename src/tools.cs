/*
 * Declares Tools, an empty class with only a parameterless constructor.
 */
namespace wmTextEditor;

public class Tools
{
    [System.Diagnostics.DebuggerNonUserCode]
    public Tools()
    {
    }
}
