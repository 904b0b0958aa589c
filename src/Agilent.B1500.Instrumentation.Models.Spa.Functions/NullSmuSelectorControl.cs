/*
 * Stands in for an absent selector: it always reports inactive and inoperable, ignores writes and
 * aborts, and discards event handlers so none ever run.
 */
using System;
using System.Threading;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    public class NullSmuSelectorControl : ISmuSelectorControl
    {
        private AutoResetEvent communicationErrorOccurred;

        public NullSmuSelectorControl()
        {
            // Starts unsignaled, and this class never signals it, so waiters block until a caller
            // of the property sets it.
            this.communicationErrorOccurred = new AutoResetEvent(false);
        }

        /// <summary>
        /// Empty accessors drop subscribed handlers, so subscribing is harmless and nothing is
        /// raised.
        /// </summary>
        public event EventHandler ActiveChanged { add { } remove { } }

        public event EventHandler CommandIssuing { add { } remove { } }

        public event EventHandler CommandIssued { add { } remove { } }

        public bool Active
        {
            get { return false; }
        }

        public bool Operable
        {
            get { return false; }
            // Assignments are discarded, so the getter stays false.
            set { /* Nothing to do */ }
        }

        public AutoResetEvent CommunicationErrorOccurred
        {
            get { return this.communicationErrorOccurred; }
        }

        public void AbortCommunication()
        {
        }

        private static void Fallback(object sender, EventArgs args) { /* Nothing to do */ }
    }
}
