/*
 * Checks that PPServiceManagerController.Current is one object living on a GameObject named
 * PPServiceManagerController, that Start then Update runs the frame delegate once, that
 * HanddelCallBackMessage passes its string to the message delegate, and that exceptions from
 * either delegate stay inside the controller.
 */
using System;
using UnityEngine;
using Xunit;

namespace Renbemex.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void ControllerRunsTheFrameAndHandsOnTheAndroidMessages()
        {
            PPServiceManagerController controller = PPServiceManagerController.Current;
            Assert.Same(controller, PPServiceManagerController.Current);
            GameObject gameObject = GameObject.Find("PPServiceManagerController");
            Assert.Same(gameObject, controller.gameObject);

            int frames = 0;
            controller.UpdateDelegate = (i) => frames++;
            gameObject.SendMessage("Start");
            gameObject.SendMessage("Update");
            Assert.Equal(1, frames);
            string received = null;
            controller.HanddelCallBackMessageDelegate = (message) => received = message;
            gameObject.SendMessage("HanddelCallBackMessage", "paid");
            Assert.Equal("paid", received);

            // The test has no assert after this: it fails if SendMessage lets either delegate's
            // exception out.
            controller.UpdateDelegate = (i) => throw new Exception("broken frame");
            controller.HanddelCallBackMessageDelegate = (message) => throw new Exception("broken message");
            gameObject.SendMessage("Update");
            gameObject.SendMessage("HanddelCallBackMessage", "paid");
        }
    }
}
