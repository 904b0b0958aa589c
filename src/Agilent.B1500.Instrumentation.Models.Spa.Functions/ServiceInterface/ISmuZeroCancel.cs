namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface
{

    /// <summary>
    /// Represents an interface to a function that cancels zero point 
    /// of some SMU if needed.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>
    /// This library object represents an algorithm control feature that 
    /// might be performed before actual measurement;
    /// The instance of this class nullifies the known zero offsets for 
    /// the SMUs that is going to measure 1 pA and 100 fA full scales.
    /// Since the zero offset might depend on the cabling, the 
    /// algorithm controller sometimes needs to cancel the known 
    /// zero offsets.
    /// </para>
    /// </remarks>
    public interface ISmuZeroCancel
    {

        /// <summary>
        /// Clears the zero offsets for the SMUs that is going to 
        /// measure 1 pA and 100 fA full scales.
        /// </summary>
        void Clear();

    }

}
