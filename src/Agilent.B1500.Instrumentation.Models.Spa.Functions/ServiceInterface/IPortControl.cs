using System;
using Func = Agilent.B1500.Instrumentation.Models.Spa.Functions;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface
{

    /// <summary>
    /// Represents a set of port control methods for 
    /// the functions to control the external resources.
    /// </summary>
    public interface IPortControl
    {

        /// <summary>
        /// Sets all control settings to zero (zero output, 
        /// instead of controlling the mainframe in the way 
        /// to stop the controlling feature...).
        /// </summary>
        void Idle();

        /// <summary>
        /// Sets all control settings to zero (zero output,
        /// instead of controlling the mainframe in the way 
        /// to stop the controlling feature...).
        /// </summary>
        /// <exception cref="Func.CommunicationErrorPendingException" />
        /// <exception cref="Func.DeviceConnectionLostException" />
        /// <exception cref="Func.DeviceErrorLeftPendingException" />
        void Idle(bool clearError);

        /// <summary>
        /// Throws an Exception when redoSetup() method return an error (False).
        /// </summary>
        void ThrowOnErrorNoClear();

    }

}
