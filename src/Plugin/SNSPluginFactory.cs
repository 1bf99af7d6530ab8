/*
 * Makes a new SNSPlugin for the given type on each call; the factory class cannot be instantiated.
 */
using Renbemex.Enum;
using Renbemex.Plugin.InterFace;

namespace Renbemex.Plugin
{
    public class SNSPluginFactory
    {
        private SNSPluginFactory()
        {
        }

        public static ISNSPlugin CreateInstance(SNSTYPE snsType)
        {
            return new SNSPlugin(snsType);
        }
    }
}
