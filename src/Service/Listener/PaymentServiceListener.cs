/*
 * Marker interface for payment events; it declares no members.
 */
namespace Renbemex.Service.Listener
{
    public interface PaymentServiceListener
    {
    }
}
