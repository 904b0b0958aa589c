using System;
using Func = Agilent.B1500.Instrumentation.Models.Spa.Functions;
using ForCon = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;
using For = Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface
{

    /// <summary>
    /// Represents a measurement function interface to a 
    /// measurement function.
    /// </summary>
    public interface IMeasurementFunction
    {

        /// <summary>
        /// Collects (statically defines) 
        /// the measurement data that could be returned by 
        /// the function call with the same parameter settings at present.
        /// </summary>
        /// 
        /// <returns>
        /// Set of datum descriptors that exactly 
        /// describes the measurement data returned by 
        /// the function call using the same parameter settings.
        /// </returns>
        /// <exception cref="System.InvalidOperationException">
        /// <para>
        /// Specified output var2 count is different from 
        /// the actual number of var2 with the current 
        /// setting for SP and spot mean functions.
        /// </para>
        /// </exception>
        For.DatumDescriptorSet CollectData();

        /// <summary>
        /// Selects (statically specifies) the data that are to be returned 
        /// (not discarded) by the function.
        /// </summary>
        /// 
        /// <param name="data">
        /// Datum descriptors that specify the data that are to be returned 
        /// by the function.
        /// </param>
        /// 
        /// <exception cref="MeasurementFunctionException" />
        ///
        /// <exception cref="System.InvalidOperationException">
        /// If the function model is already running.
        /// </exception>
        /// 
        /// <exception cref="System.ArgumentException">
        /// If <paramref name="data" /> contained some element which could not 
        /// be accepted by the module.
        /// </exception>
        void SelectData(For.DatumDescriptorSet data);

        /// <summary>
        /// Get the specified data.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// If the function model is already running.
        /// </exception>
        For.DatumDescriptorSet GetData();

        /// <summary>
        /// Registers the callback that receives one array per sink, sized to the data design, as
        /// described on DataSinkingMethod.
        /// </summary>
        void SetDataSinker(DataSinkingMethod dataSinker);

        /// <summary>
        /// Registers the callback that receives one row per iteration, together with the flushing
        /// flag, as described on BulkyDataSinkingMethod.
        /// </summary>
        void SetBulkyDataSinker(BulkyDataSinkingMethod bulkyDataSinker);

        /// <exception cref="Func.DeviceConnectionLostException" />
        /// <exception cref="Func.MeasurementAbortedException" />
        /// <exception cref="Func.CalibrationUnfinishedException" />
        /// <exception cref="DeviceErrorLeftPendingException" />
        bool Invoke();

        /// <summary>
        /// Requests that a running Invoke stop. Invoke may then throw MeasurementAbortedException.
        /// </summary>
        void Abort();

        /// <summary>
        /// The number of var2 values under the current settings. CollectData throws
        /// InvalidOperationException when the specified output var2 count differs from this.
        /// </summary>
        int Var2Count { get; }
    }

}
