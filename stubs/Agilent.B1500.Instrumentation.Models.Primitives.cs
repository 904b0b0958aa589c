// Stand-in for the Generic and Spa Primitives assemblies of the B1500 program,
// which this project cannot have: only the members that the function assembly calls.
using System;
using For = Agilent.B1500.DataModels;
using GPrimIfc = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Intr = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{

    /// <summary>
    /// Represents a named resource of the instrument, such as "SMU1".
    /// </summary>
    public class ResourceDescriptor : For.Descriptor
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceDescriptor" /> class.
        /// </summary>
        public ResourceDescriptor(string name)
            : base(name)
        {
        }

    }

    /// <summary>
    /// Represents no resource; its name is empty.
    /// </summary>
    public class VoidResourceDescriptor : ResourceDescriptor
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="VoidResourceDescriptor" /> class.
        /// </summary>
        public VoidResourceDescriptor()
            : base(string.Empty)
        {
        }

    }

    /// <summary>
    /// Represents an ordered set of resource descriptors.
    /// </summary>
    public interface IResourceDescriptorSet : For.IDescriptorSet
    {
    }

    /// <summary>
    /// Represents an ordered set of resource descriptors.
    /// </summary>
    public class ResourceDescriptorSet : For.DescriptorSet, IResourceDescriptorSet
    {
    }

}

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{

    /// <summary>
    /// Represents the controller of the SMU/PGU selector.
    /// </summary>
    public interface ISelectorController
    {

        /// <summary>
        /// Gets whether the selector is available.
        /// </summary>
        bool Available { get; }

        /// <summary>
        /// Resets every channel.
        /// </summary>
        void Clear();

        /// <summary>
        /// Activates the selector.
        /// </summary>
        void Activate();

        /// <summary>
        /// Inactivates the selector.
        /// </summary>
        void Inactivate();

        /// <summary>
        /// Gets the SMUs that the selector can connect; a new set on each call.
        /// </summary>
        GPrimIfc.ResourceDescriptorSet GetSmuDscrs();

        /// <summary>
        /// Switches the channel to the SMU.
        /// </summary>
        void SwitchToSmu(Intr.SelectorChannel channel);

        /// <summary>
        /// Switches the channel to the AUX (PGU) input.
        /// </summary>
        void SwitchToAux(Intr.SelectorChannel channel);

        /// <summary>
        /// Sets the channel always connected to the specified SMU.
        /// </summary>
        void SetSmuFixedFor(Intr.SelectorChannel channel, GPrimIfc.ResourceDescriptor unit);

        /// <summary>
        /// Sets the channel normally connected to the AUX (PGU) input, and to the specified SMU when it is used.
        /// </summary>
        void SetAuxBasedFor(Intr.SelectorChannel channel, GPrimIfc.ResourceDescriptor unit);

    }

}

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface
{

    /// <summary>
    /// The exception that tells of a communication error with an external resource.
    /// </summary>
    public class ExternalResourceCommunicationException : Exception
    {
    }

}
