/*
 * Payment plugin the factory gives for PEOPEL_MM_SMS; all behaviour inherited.
 */
using Renbemex.Plugin.InterFace;

namespace Renbemex.Plugin
{
    public class Pepole_mm_smsPay : PaymentPluginBase
    {
    }
}
