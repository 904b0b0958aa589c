using System;
using For = Agilent.B1500.DataModels;
using ForCon = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;
using GPrimIfc = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Intr = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{

    /// <summary>
    /// Represents a switching setting for a selector channel.
    /// </summary>
    public class SelectorSwitchingItem : Agilent.B1500.InterOpModels.AutoMarshalByRefObject, ForCon.ISelectorSwitchingItem
    {

        #region Inner classes

        /// <summary>
        /// Represents a callback method that queries the resources 
        /// that can be assigned to the selector channel.
        /// </summary>
        /// 
        /// <param name="unit">
        /// Resource that should be contained in the result; 
        /// <see langword="null" /> if none.
        /// </param>
        public delegate GPrimIfc.ResourceDescriptorSet ResourcesQuery(GPrimIfc.ResourceDescriptor unit);

        /// <summary>
        /// Defines the selector switching options.
        /// </summary>
        public class SwitchingOption
        {

            /// <summary>
            /// Always SMU.
            /// </summary>
            public static readonly For.IDescriptor SmuFixed;

            /// <summary>
            /// Normally PGU (AUX).
            /// </summary>
            public static readonly For.IDescriptor AuxBased;

            /// <summary>
            /// Set of the switching options.
            /// </summary>
            public static readonly For.IDescriptorSet Set;

            /// <summary>
            /// AuxBased is added first, so it sits at index 0 of Set. It is also the default for
            /// new items.
            /// </summary>
            static SwitchingOption()
            {
                For.DescriptorSet set = new For.DescriptorSet();

                set.Add(AuxBased = new For.Descriptor("Normally PGU (AUX)"));
                set.Add(SmuFixed = new For.Descriptor("Always SMU"));

                Set = set;
            }

            /// <summary>
            /// Finds the switching option that equals to the specified value.
            /// </summary>
            /// 
            /// <param name="value">
            /// Value to be found.
            /// </param>
            /// 
            /// <returns>
            /// Switching option; <see langword="null" /> if not found.
            /// </returns>
            public static For.IDescriptor FindInSet(For.IDescriptor value)
            {
                Throw.ForNull(value);

                for (int i = 0; i < Set.Count; i++)
                {
                    // Returns the instance held in Set, so the stored option always equals one of
                    // the static fields.
                    if (Set[i].Equals(value))
                        return Set[i];
                }

                return null;
            }

        }

        #endregion

        #region Constructors

        /// <overloads>
        /// Overloaded. Initializes a new instance of the 
        /// <see cref="SelectorSwitchingItem" /> class with 
        /// the specified arguments.
        /// </overloads>
        /// <summary>
        /// Constructor Initializes a new instance of the
        /// <see cref="SelectorSwitchingItem" /> class by using 
        /// the specified channel.
        /// </summary>
        /// 
        /// <param name="channel">
        /// Selector channel.
        /// </param>
        public SelectorSwitchingItem(Intr.SelectorChannel channel)
            : this(channel, new ResourcesQuery(Fallback))
        {
        }

        /// <summary>
        /// Constructor Initializes a new instance of the
        /// <see cref="SelectorSwitchingItem" /> class by using 
        /// the specified arguments.
        /// </summary>
        /// 
        /// <param name="channel">
        /// Selector channel.
        /// </param>
        /// 
        /// <param name="queryResources">
        /// Method that queries the assignable resources.
        /// </param>
        public SelectorSwitchingItem(Intr.SelectorChannel channel, ResourcesQuery queryResources)
        {
            Throw.ForNullArgs(channel, queryResources);

            this.channel = channel;
            // Starts unassigned. Throughout this class, an empty ToString is what marks "no unit".
            this.unit = new GPrimIfc.VoidResourceDescriptor();
            this.queryResources = queryResources;
            this.switching = SwitchingOption.AuxBased;
        }

        #endregion

        /// <summary>
        /// Gets the selector channel.
        /// </summary>
        public Intr.SelectorChannel Channel
        {
            get { return this.channel; }
        }

        /// <summary>
        /// Gets the name of the item.
        /// </summary>
        public For.IDescriptor Name
        {
            // A fresh descriptor is built on every call; for example, channel 3 gives "Selector
            // CH3".
            get { return new For.Descriptor(string.Format("Selector CH{0}", this.channel.ChannelNumber)); }
        }

        /// <summary>
        /// Gets or sets the resource assigned to the selector channel.
        /// </summary>
        public For.IDescriptor Unit
        {
            get { return this.unit; }
            set
            {
                Throw.ForNull(value);

                For.IDescriptorSet units = this.Units;
                // Stores the matching instance from the assignable set. A value that is not
                // offered resets the item to unassigned instead of throwing.
                int index = units.IndexOf(value);

                if (index >= 0)
                {
                    this.unit = (GPrimIfc.ResourceDescriptor)units[index];
                    return;
                }

                this.unit = new GPrimIfc.VoidResourceDescriptor();
            }
        }

        /// <summary>
        /// Gets the resources that can be assigned to the selector channel.
        /// </summary>
        public For.IDescriptorSet Units
        {
            get
            {
                // Passes the current unit so the query keeps it in the list. An unassigned item
                // passes null.
                GPrimIfc.IResourceDescriptorSet dscrs = (this.unit.ToString().Length == 0) ?
                    this.queryResources(null) : this.queryResources(this.unit);

                GPrimIfc.ResourceDescriptorSet units = new GPrimIfc.ResourceDescriptorSet();
                // The void entry always comes first, so "no unit" can always be selected, at index
                // 0.
                units.Add(new GPrimIfc.VoidResourceDescriptor());

                for (int i = 0; i < dscrs.Count; i++)
                    units.Add((GPrimIfc.ResourceDescriptor)dscrs[i]);

                return units;
            }
        }

        /// <summary>
        /// Gets or sets the selector switching option.
        /// </summary>
        public For.IDescriptor SelectorSwitching
        {
            get { return this.switching; }
            set
            {
                Throw.ForNull(value);

                // An unrecognized option falls back to SmuFixed, not to the AuxBased default.
                this.switching = SwitchingOption.FindInSet(value);

                if (this.switching == null)
                    this.switching = SwitchingOption.SmuFixed;
            }
        }

        /// <summary>
        /// Gets the selector switching options.
        /// </summary>
        public For.IDescriptorSet SelectorSwitchings
        {
            get { return SwitchingOption.Set; }
        }

        /// <summary>
        /// Clears the assigned resource if it is no longer available.
        /// </summary>
        public void AssertChannelValidity()
        {
            // Queries with null so the current unit is not re-added. If the controller no longer
            // offers the unit, it is cleared; an unassigned item stays as it is.
            GPrimIfc.IResourceDescriptorSet dscrs = this.queryResources(null);
            int index = dscrs.IndexOf(this.unit);

            if (index < 0 && this.unit.ToString() != string.Empty)
                this.unit = new GPrimIfc.VoidResourceDescriptor();
        }

        /// <summary>
        /// Sets up the selector channel by using the specified controller.
        /// </summary>
        /// 
        /// <param name="controller">
        /// Selector controller.
        /// </param>
        public void SetUp(Prim.ISelectorController controller)
        {
            Throw.ForNull(controller);

            // The channel is switched to SMU or AUX first. The unit-specific setting follows only
            // when a unit is assigned.
            if (this.switching.Equals(SwitchingOption.SmuFixed))
            {
                controller.SwitchToSmu(this.channel);

                if (this.unit.ToString() != string.Empty)
                    controller.SetSmuFixedFor(this.channel, this.unit);
            }
            else if (this.switching.Equals(SwitchingOption.AuxBased))
            {
                controller.SwitchToAux(this.channel);

                if (this.unit.ToString() != string.Empty)
                    controller.SetAuxBasedFor(this.channel, this.unit);
            }
            else
                throw new InvalidOperationException();
        }

        /// <summary>
        /// Offers only the given unit. With this query, AssertChannelValidity therefore clears any
        /// assigned unit, since a null query returns an empty set.
        /// </summary>
        private static GPrimIfc.ResourceDescriptorSet Fallback(GPrimIfc.ResourceDescriptor unit)
        {
            GPrimIfc.ResourceDescriptorSet dscrs = new GPrimIfc.ResourceDescriptorSet();

            if (unit != null)
                dscrs.Add(unit);

            return dscrs;
        }

        private Intr.SelectorChannel channel;
        private GPrimIfc.ResourceDescriptor unit;
        private For.IDescriptor switching;
        private ResourcesQuery queryResources;

    }

}
