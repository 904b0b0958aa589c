using For = Agilent.B1500.DataModels;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using SpaIntr = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Ifc = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;
using GPrim = Agilent.B1500.Instrumentation.Models.Generic.Primitives;
using GIntr = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    /// <summary>
    /// Represents a callback method that is used to assign a 
    /// measurement data to some data area where the function 
    /// assembly can write when the function calls the 
    /// <see cref="IMeasurementFunction.Invoke" />.
    /// </summary>
    /// 
    /// <param name="buffer">
    /// Measurement data that is assigned to the data area 
    /// where the function can write. The number of data 
    /// is the same as the number of 
    /// data that the data design specifies.
    /// </param>
    /// 
    /// <returns>
    /// The number of data assigned to the buffer;
    /// (-1) if the consumption of the measurement data failed
    /// for some reason.
    /// </returns>
    public delegate int DataSinkingMethod(For.IQualifiedDouble[] buffer);

    /// <summary>
    /// Represents a callback method that is used to assign a 
    /// measurement data to some data area where the function 
    /// assembly can write when the function calls the 
    /// <see cref="IMeasurementFunction.Invoke" />.
    /// </summary>
    /// 
    /// <param name="buffer">
    /// Measurement data that is assigned to the data area 
    /// where the function can write. The first dimension specifies
    /// the number of iterations, and the second one represents the 
    /// number of data sinking per iteration. The second dimension 
    /// is the same as the number of data that the 
    /// data design specifies.
    /// </param>
    /// 
    /// <returns>
    /// The number of data assigned to the buffer;
    /// (-1) if the consumption of the measurement data failed
    /// for some reason.
    /// </returns>
    public delegate int BulkyDataSinkingMethod(For.IQualifiedDouble[][] buffer, bool flushing);

}
