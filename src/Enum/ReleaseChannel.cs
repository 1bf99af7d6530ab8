/*
 * The only release channel, which configs hold after PPConfigs.init.
 */
namespace Renbemex.Enum
{
    public enum ReleaseChannel
    {
        googlePlay
    }
}
