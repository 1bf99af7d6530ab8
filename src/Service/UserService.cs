/*
 * Keeps the configs and user listener it is built with; code outside the SDK assembly can't
 * construct it, since both constructors are private or internal.
 */
using Renbemex.Service.Listener;

namespace Renbemex.Service
{
    public class UserService
    {
        private UserServiceListener userServiceListener;
        private PPConfigs configs;

        private UserService()
        {
        }

        internal UserService(PPConfigs configs, UserServiceListener userServiceListener)
        {
            this.configs = configs;
            this.userServiceListener = userServiceListener;
        }
    }
}
