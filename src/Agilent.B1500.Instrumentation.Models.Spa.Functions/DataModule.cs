using Agilent.B1500.Library.ServiceInterface;
using Intr = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using GPrim = Agilent.B1500.Instrumentation.Models.Generic.Primitives;
using GIntr = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    /// <summary>
    /// Represents a class where the data should be defined that 
    /// is exposed to a tester program.
    /// </summary>
    public class DataModule : Agilent.B1500.Library.ServiceInterface.DataModule
    {

        #region Constructors
 
        /// <summary>
        /// Default constructor Initializes a new instance of the 
        /// <see cref="DataModule" /> class.
        /// </summary>
        public DataModule()
        {
            
        }

        #endregion


    }


}
