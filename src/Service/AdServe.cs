/*
 * Lazily created singleton that forwards ad initialization and display requests to static methods
 * of the Java ADService class through Unity's Android bridge. Both methods catch every exception
 * and log a fixed message, so a bridge failure never reaches the caller.
 */
using System;
using UnityEngine;
using Renbemex.Enum;

namespace Renbemex.Service
{
    public class AdServe 
	{
                public bool isInit = false;
        private static AdServe adServe;

        private AdServe() { }

        public static AdServe Current
        {
            get
            {
                if (adServe == null)
                {
                    adServe = new AdServe();
                }
                return adServe;
            }
        }

		public void init(string PIId,string user)
		{
	        try {
				using AndroidJavaClass jc = new AndroidJavaClass("com.Renbemex.Service.ADService");
				jc.CallStatic("init", PIId, user);
	        } catch {
	            Debug.Log("com.Renbemex.Service.ADService init failed");
	        }
		}

		public void show(AdvStyle advStyle, AdvType advType)
		{
	        try {
				using AndroidJavaClass jc = new AndroidJavaClass("com.Renbemex.Service.ADService");
				// Enum names are lowercased before they cross the bridge, so a member named Banner
				// would arrive as "banner".
				jc.CallStatic("show", advStyle.ToString().ToLower(),advType.ToString().ToLower());
	        } catch {
	            Debug.Log("com.Renbemex.Service.ADService show failed");
	        }
		}

	}
}
