/*
 * Tests DtmMessagingManager directly against a RecordingDriver. When one registered view throws,
 * the other views should still get the message and the driver should receive the failure as a
 * LogException message. Logging should reach the driver, while a failing driver must not make the
 * logging calls throw. The last test checks only that the z-order patch runs on a new UserControl
 * without an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InterDtmShared.UI2;
using Interop.UI2TypeLib;
using Xunit;

namespace SyneNoMainUI.Tests
{
    /// <summary>
    /// The messaging manager between the driver and the views, and the window patch at start.
    /// </summary>
    public class MessagingTests
    {
        /// <summary>
        /// A view that records the ids it receives, or throws once Throws is set.
        /// </summary>
        private class View : IUI2Messaging
        {
            internal List<string> Received { get; } = new List<string>();
            internal bool Throws { get; set; }

            public void HandleMessage(string invokeId, string viewId, string id, string content)
            {
                if (Throws)
                {
                    throw new InvalidOperationException("view fails");
                }
                Received.Add(id);
            }

            public string QueryMessage(string invokeId, string viewId, string messageId)
            {
                return string.Empty;
            }
        }

        [Fact]
        public void ThrowingView_IsLoggedAndOtherViewsStillGetMessage()
        {
            RecordingDriver driver = new RecordingDriver();
            DtmMessagingManager manager = new DtmMessagingManager(driver);
            View failing = new View { Throws = true };
            View working = new View();
            manager.RegisterView(failing);
            manager.RegisterView(working);

            ((IUI2Messaging)manager).HandleMessage("7", "AnyView", "SetProgress", "1");

            // Exactly one log line: the failing view's exception message under id LogException,
            // with the view id taken from the message.
            Assert.Equal(new[] { "message 7 AnyView LogException view fails" }, driver.Log);
            Assert.Equal(new[] { "SetProgress" }, working.Received);
        }

        [Fact]
        public void Logging_ReachesDriver_AndItsFailureNeverReachesCaller()
        {
            RecordingDriver driver = new RecordingDriver();
            DtmMessagingManager manager = new DtmMessagingManager(driver);

            manager.LogMessage("7", "MainOperationView", "started");
            manager.LogException("7", "MainOperationView", new Exception("broken"));
            Assert.Equal(new[] { "message 7 MainOperationView LogMessage started", "message 7 MainOperationView LogException broken" }, driver.Log);

            // From here the driver's HandleMessage throws; the test passes only if both logging
            // calls swallow that failure.
            driver.Fails = true;
            manager.LogMessage("7", "MainOperationView", "started");
            manager.LogException("7", "MainOperationView", new Exception("broken"));
        }

        [Fact]
        public void ZOrderPatch_SwallowsMissingUser32()
        {
            new ZOrderPatcherForABBFreelance().Run(new UserControl());
        }
    }
}
