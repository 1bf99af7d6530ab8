/*
 * Receives the login server reply with the state the caller passed.
 */
using Renbemex.Model;

namespace Renbemex.Service.Listener
{
    public interface GSServiceListener
    {
        void OnGetLoginGameServersComplete(ServerResultMsg msg, object state);
    }
}
