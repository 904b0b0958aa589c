namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface
{
    /// <summary>
    /// Represents a class that controls the auto calibration.
    /// </summary>
    public interface IRegularCalibration
    {

        /// <summary>
        /// Suspends calibration if it is enabled.
        /// </summary>
        /// <returns>
        /// <see langword="true" /> if the calibration could be suspended;
        /// <see langword="false" />, if not.
        /// </returns>
        bool Suspend();

    }

}
