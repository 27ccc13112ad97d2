namespace SOLRITO.Utils.CommonResources
{
    /// <summary>
    /// Marker type: its assembly is where Resources looks for shared images when the given
    /// assembly has none.
    /// </summary>
    public class EmptyClass
    {
    }
}
