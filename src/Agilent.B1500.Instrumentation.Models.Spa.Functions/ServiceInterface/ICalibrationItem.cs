using FuncIfc = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface
{
    /// <summary>
    /// Represents an item of calibration.
    /// </summary>
    public interface ICalibrationItem
    {

        #region Methods

        /// <summary>
        /// Executes this item of calibration asynchronously.
        /// </summary>
        void Calibrate();

        /// <summary>
        /// Aborts this item of calibration asynchronously.
        /// </summary>
        void Abort();

        #endregion

    }

}
