/*
 * Keeps the configs and payment listener it is built with; code outside the SDK assembly can't
 * construct it, as both constructors are private or internal.
 */
using Renbemex.Service.Listener;

namespace Renbemex.Service
{
    public class PaymentService
    {
        private PaymentServiceListener paymentServiceListener;
        private PPConfigs configs;

        private PaymentService()
        {
        }

        internal PaymentService(PPConfigs configs, PaymentServiceListener paymentServiceListener)
        {
            this.configs = configs;
            this.paymentServiceListener = paymentServiceListener;
        }
    }
}
