/*
 * Provides one persistent Unity GameObject that passes per-frame updates and string messages on to
 * C# delegates. Current creates that object on first access during play mode. Awake registers
 * whichever instance wakes and keeps it alive across scene loads. Exceptions thrown by either
 * delegate are logged rather than propagated.
 */
using System;
using UnityEngine;

namespace Renbemex
{
    public class PPServiceManagerController : MonoBehaviour
    {
        //单例控制类
         private static PPServiceManagerController _current;
        private PPServiceManager ppServiceManager;
        /// <summary>
        /// Set by Initialize or by Awake; once it is true, Current returns _current without
        /// creating another object.
        /// </summary>
        private static bool initialized;
        public Action<string> HanddelCallBackMessageDelegate;
        public Action<int> UpdateDelegate;

        private void Start()
        {
                this.name = typeof(PPServiceManagerController).Name;
        }

        public static PPServiceManagerController Current
        {
            get
            {
                Initialize();
                return _current;
            }
        }

        /// <summary>
        /// Outside play mode nothing is created, so Current returns null unless Awake has already
        /// run. AddComponent runs Awake immediately, and Awake also sets _current and initialized.
        /// </summary>
        static void Initialize()
        {
            if (!initialized)
            {
                if (!Application.isPlaying)
                    return;
                initialized = true;
                var g = new GameObject("PPServiceManagerController");
                _current = g.AddComponent<PPServiceManagerController>();
                _current.ppServiceManager = PPServiceManager.GetInstance();
            }
        }

        private void Awake()
        {
            _current = this;
            initialized = true;
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Calls UpdateDelegate once per frame with the argument 0.
        /// </summary>
        private void Update()
        {
            try {
                if (UpdateDelegate!=null) {
                    UpdateDelegate(0);
                }
            } catch (Exception ex) {
                Debug.Log(ex.Message);
            }
        }

        /// <summary>
        /// Logs every message, then passes it to HanddelCallBackMessageDelegate if one is set.
        /// </summary>
        public void HanddelCallBackMessage(string Message)
        {
            Debug.Log(Message);
            try {
                if (HanddelCallBackMessageDelegate!=null) {
                    HanddelCallBackMessageDelegate(Message);
                }
            } catch (Exception e) {
                Debug.Log(e.Message);
            }
        }
    }
}
