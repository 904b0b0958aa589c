/*
 * Contract for a selector control that reports activity, takes an operable flag, aborts
 * communication, and raises command events.
 */
using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    public interface ISmuSelectorControl
    {
        bool Active { get; }
        bool Operable { get; set; }

        void AbortCommunication();

        event EventHandler ActiveChanged;
        event EventHandler CommandIssuing;
        event EventHandler CommandIssued;
    }
}
