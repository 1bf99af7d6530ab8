namespace Renbemex.Plugin.InterFace
{
    /// <summary>
    /// Marker interface for web view plugins; it declares no members.
    /// </summary>
    public interface IWebViewPlugin
    {
    }
}
