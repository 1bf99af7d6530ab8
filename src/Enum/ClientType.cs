/*
 * The only client type, which configs hold after PPConfigs.init.
 */
namespace Renbemex.Enum
{
    public enum ClientType
    {
        androidNewWindow
    }
}
