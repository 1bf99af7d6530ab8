/*
 * SNS plugin that only records, read-only, the network type it was made for.
 */
using Renbemex.Enum;
using Renbemex.Plugin.InterFace;

namespace Renbemex.Plugin
{
    public class SNSPlugin : ISNSPlugin
    {
        public readonly SNSTYPE snsType;

        public SNSPlugin(SNSTYPE snsType)
        {
            this.snsType = snsType;
        }
    }
}
