/*
 * Marker interface for user events; it declares no members.
 */
namespace Renbemex.Service.Listener
{
    public interface UserServiceListener
    {
    }
}
