/*
 * Base class for payment plugins that carry a typed parameter object, Param_spec, whose type
 * derives from Param_spec_base, and that start a payment through PayCommit.
 */
using System;
using Renbemex.Model;
using Renbemex.Utils;
using Renbemex.Plugin.InterFace;
using Renbemex.Service;
using Renbemex;
using Renbemex.Service.ServerLayer;
using Renbemex.PayType;

namespace Renbemex.Plugin.InterFace
{
    public abstract class UIPaymentPluginBase<T> : PaymentPluginBase  where T : Renbemex.PayType.Param_spec_base
    {   
        protected string type;
        protected Action<ServerResultMsg> callBack;
	    protected T Param_spec;

        public abstract void PayCommit();

        protected UIPaymentPluginBase()
        {
            
        }

        /// <summary>
        /// Overridden with an empty body, so the callback passed to pay is neither stored in the
        /// callBack field nor invoked here.
        /// </summary>
        public override void pay(Action<ServerResultMsg> callBack)
        {
        }

    }
}
