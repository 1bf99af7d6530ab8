/*
 * Base of the payment plugins: pay makes a static pay call with PayArgs on the Java class
 * com.Renbemex.Plugin plus the concrete class name, and any exception there is only logged.
 */
using System;
using Renbemex.Model;
using UnityEngine;

namespace Renbemex.Plugin.InterFace
{
    public abstract class PaymentPluginBase
    {
        //支付交给渠道的安卓端, 结果经PPServiceManagerController的HanddelCallBackMessage回来
        public virtual void pay(Action<ServerResultMsg> callBack)
        {
            // Replaces any earlier handler before the Java call, so only the latest pay's callback
            // gets the next message.
            PPServiceManagerController.Current.HanddelCallBackMessageDelegate = (message) =>
            {
                callBack(ServerResultMsg.DeserializeFromJsonStr(message));
            };
            string className = "com.Renbemex.Plugin." + GetType().Name;
            try
            {
                using AndroidJavaClass jc = new AndroidJavaClass(className);
                jc.CallStatic("pay", PayArgs());
            }
            catch
            {
                Debug.Log(className + " pay failed");
            }
        }

        protected virtual object[] PayArgs()
        {
            return new object[0];
        }
    }
}
