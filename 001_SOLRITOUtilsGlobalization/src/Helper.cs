namespace SOLRITO.Utils.Globalization
{
    /// <summary>
    /// Marker type: Resources finds this library's assembly through it.
    /// </summary>
    public class Helper
    {
    }
}
