/*
 * Locales passed to PPConfigs.init and kept as configs.locale.
 */
namespace Renbemex.Enum
{
    public enum Language
    {
        zh_CN,
        en_US
    }
}
