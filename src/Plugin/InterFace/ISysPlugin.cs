namespace Renbemex.Plugin.InterFace
{
    /// <summary>
    /// Marker interface for system plugins; it declares no members.
    /// </summary>
    public interface ISysPlugin
    {
    }
}
