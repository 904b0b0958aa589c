using For = Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface
{

    /// <summary>
    /// Represents an interface to a switching setting 
    /// for a selector channel.
    /// </summary>
    public interface ISelectorSwitchingItem
    {

        /// <summary>
        /// Gets the name of the item.
        /// </summary>
        For.IDescriptor Name { get; }

        /// <summary>
        /// Gets or sets the resource assigned to the selector channel.
        /// </summary>
        For.IDescriptor Unit { get; set; }

        /// <summary>
        /// Gets the resources that can be assigned to the selector channel.
        /// </summary>
        For.IDescriptorSet Units { get; }

        /// <summary>
        /// Gets or sets the selector switching option.
        /// </summary>
        For.IDescriptor SelectorSwitching { get; set; }

        /// <summary>
        /// Gets the selector switching options.
        /// </summary>
        For.IDescriptorSet SelectorSwitchings { get; }

    }

}
