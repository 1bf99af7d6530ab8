/*
 * Marker interface for SNS plugins; it declares no members.
 */
namespace Renbemex.Plugin.InterFace
{
    public interface ISNSPlugin
    {
    }
}
