using FuncIfc = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface
{

    /// <summary>
    /// Represents an interface to a selector switching 
    /// function.
    /// </summary>
    public interface ISelectorSwitching
    {

        /// <summary>
        /// Gets the count of items.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the item at specified index.
        /// </summary>
        FuncIfc.ISelectorSwitchingItem this[int index] { get; }

        /// <summary>
        /// Terminates the connection to the selector controller.
        /// </summary>
        void Terminate();
                
        /// <summary>
        /// Synchronizes to the function module.
        /// </summary>
        void Sync();

        /// <summary>
        /// Resets the connection to the selector controller.
        /// </summary>
        void Reset();

        /// <summary>
        /// Sets up the selector switching state.
        /// </summary>
        void SetUp();

    }

}
