using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{

    /// <summary>
    /// Holds the calibration states as shared descriptors with the codes "----", "PASS" and "FAIL".
    /// The constructor adds nothing, so callers compare against None, Pass and Fail rather than
    /// creating instances.
    /// </summary>
    public class CalibrationStatus
    {

        #region Constructors

        /// <overloads>
        /// Overloaded. Initializes a new instance of the <see cref="CalibrationStatus" />
        /// class with the specified argument.
        /// </overloads>
        /// <summary>
        /// Default constructor Initializes a new instance of the 
        /// <see cref="CalibrationStatus" /> class.
        /// </summary>
        public CalibrationStatus()
        {
        }

        #endregion

        /// <summary>
        /// Not calibrated yet.
        /// </summary>
        public static readonly IDescriptor None = new Descriptor("----", "Not calibrated yet.");
        /// <summary>
        /// Calibration succeeded.
        /// </summary>
        public static readonly IDescriptor Pass = new Descriptor("PASS", "Calibration succeeded.");
        /// <summary>
        /// Calibration failed.
        /// </summary>
        public static readonly IDescriptor Fail = new Descriptor("FAIL", "Calibration failed.");

    }

}
