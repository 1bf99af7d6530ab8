/*
 * Payment plugin for XIAOMI that pays with the base's empty arguments.
 */
using Renbemex.Plugin.InterFace;

namespace Renbemex.Plugin
{
    public class MiBuy : PaymentPluginBase
    {
    }
}
