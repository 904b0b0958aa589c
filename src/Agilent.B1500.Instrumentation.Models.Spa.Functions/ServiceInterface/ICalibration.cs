using System;
using System.Threading;
using For = Agilent.B1500.DataModels;
using GPrim = Agilent.B1500.Instrumentation.Models.Generic.Primitives;
using GPrimCon = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Func = Agilent.B1500.Instrumentation.Models.Spa.Functions;
using Intr = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using GIntr = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Ag = Agilent.B1500.Library.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface
{

    /// <summary>
    /// The interface to calibration function.
    /// </summary>
    public interface ICalibration
    {

        /// <summary>
        /// Gets whether calibration is running.
        /// </summary>
        bool Calibrating { get; }

        /// <summary>
        /// Gets event that is signaled when the calibration 
        /// function should restart the calibration timer.
        /// </summary>
        AutoResetEvent StateChanged { get; }

        /// <summary>
        /// Gets the auto calibrator.
        /// </summary>
        IRegularCalibration Automation { get; }

    }

}
