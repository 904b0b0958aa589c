/*
 * Drives the selector channels through a selector controller and keeps one switching item per
 * selector channel. Each item queries its assignable resources back through QueryResources, which
 * lists the controller's SMUs plus the item's current unit. Sync marks the function operative, and
 * Terminate or Reset clear that mark; SetUp does nothing unless the function is operative and the
 * controller is available. An enabled SetUp first clears unavailable assignments and rejects
 * duplicates, then clears and activates the controller and applies each item in channel order.
 * Throw holds the shared argument checks.
 */
using System.Collections;
using Ag = Agilent.B1500.Library;
using For = Agilent.B1500.DataModels;
using ForCon = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;
using GIntr = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using GPrim = Agilent.B1500.Instrumentation.Models.Generic.Primitives;
using GPrimIfc = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Intr = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{

    /// <summary>
    /// Represents a selector switching function that sets up 
    /// the selector channels through the selector controller.
    /// </summary>
    public class SelectorSwitching : Agilent.B1500.InterOpModels.AutoMarshalByRefObject, ForCon.ISelectorSwitching
    {

        #region Constructors

        /// <summary>
        /// Constructor Initializes a new instance of the
        /// <see cref="SelectorSwitching" /> class by using 
        /// the specified selector controller.
        /// </summary>
        /// 
        /// <param name="controller">
        /// Selector controller.
        /// </param>
        public SelectorSwitching(Prim.ISelectorController controller)
        {
            Throw.ForNull(controller);

            this.controller = controller;
            this.enabled = false;
            this.items = new ArrayList();

            // Items follow the order of SelectorChannel.Enumerate, which is also the order in
            // which SetUp applies them; each item gets a query bound to this controller.
            foreach (Intr.SelectorChannel ch in Intr.SelectorChannel.Enumerate())
                this.items.Add(new SelectorSwitchingItem(ch,
                    new SelectorSwitchingItem.ResourcesQuery(QueryResources)));

            // Nothing is sent to the controller until Sync sets this to true.
            this.operative = false;
        }

        #endregion

        /// <summary>
        /// Gets whether the selector controller can be operated.
        /// </summary>
        public bool Operable
        {
            get { return this.GetOperability(); }
        }

        /// <summary>
        /// Gets or sets whether the selector switching is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// Gets the count of items.
        /// </summary>
        public int Count
        {
            get { return this.items.Count; }
        }

        /// <summary>
        /// Explicit interface member that returns the same typed item as the public indexer.
        /// </summary>
        ForCon.ISelectorSwitchingItem ForCon.ISelectorSwitching.this[int index]
        {
            get { return this[index]; }
        }

        /// <summary>
        /// Gets the item at specified index.
        /// </summary>
        public SelectorSwitchingItem this[int index]
        {
            get { return (SelectorSwitchingItem)this.items[index]; }
        }

        /// <summary>
        /// Terminates the connection to the selector controller.
        /// </summary>
        public void Terminate()
        {
            this.operative = false;
        }

        /// <summary>
        /// Synchronizes to the function module.
        /// </summary>
        public void Sync()
        {
            this.operative = true;
        }

        /// <summary>
        /// Resets the connection to the selector controller.
        /// </summary>
        public void Reset()
        {
            this.operative = false;
        }

        /// <summary>
        /// Sets up the selector switching state.
        /// </summary>
        public void SetUp()
        {
            if (!this.GetOperability())
                return;

            // When the function is disabled, the controller is cleared and inactivated, and the
            // item settings are left untouched.
            if (!this.enabled)
            {
                this.controller.Clear();
                this.controller.Inactivate();
                return;
            }

            // Validation runs before the controller is touched, so a duplicate assignment throws
            // while the controller state is still unchanged.
            this.AssertChannelValidity();

            this.controller.Clear();
            this.controller.Activate();

            for (int i = 0; i < this.items.Count; i++)
                ((SelectorSwitchingItem)this.items[i]).SetUp(this.controller);
        }

        private bool GetOperability()
        {
            return (this.operative && this.controller.Available);
        }

        private GPrimIfc.ResourceDescriptorSet QueryResources(GPrimIfc.ResourceDescriptor unit)
        {
            // The current unit is appended when the controller no longer reports it, so an item
            // can still show and keep its present assignment; a null unit adds nothing.
            GPrimIfc.ResourceDescriptorSet dscrs = this.controller.GetSmuDscrs();

            if (unit != null && !dscrs.Contains(unit))
                dscrs.Add(unit);

            return dscrs;
        }

        private void AssertChannelValidity()
        {
            for (int i = 0; i < this.items.Count; i++)
                ((SelectorSwitchingItem)this.items[i]).AssertChannelValidity();

            // Runs after the per-item checks, so assignments that were just cleared as unavailable
            // can't count as duplicates.
            this.AssertChannelUniqueness();
        }

        private void AssertChannelUniqueness()
        {
            for (int i = 0; i < this.items.Count; i++)
            {
                SelectorSwitchingItem item = (SelectorSwitchingItem)this.items[i];

                // Unassigned items are skipped, and each assigned item is compared only with later
                // items, so every pair is checked once. For example, if the first and third items
                // are both set to the same SMU, the exception is thrown while i is 0 and j is 2.
                if (item.Unit.ToString() == string.Empty)
                    continue;

                for (int j = i + 1; j < this.items.Count; j++)
                {
                    SelectorSwitchingItem other = (SelectorSwitchingItem)this.items[j];

                    if (other.Unit.Equals(item.Unit))
                        throw new ForCon.DuplicateSelectorChannelAssignmentException(item.Unit.Name);
                }
            }
        }

        private Prim.ISelectorController controller;
        private bool enabled;
        private ArrayList items;
        /// <summary>
        /// Set by Sync and cleared by Terminate and Reset.
        /// </summary>
        private bool operative;

    }

    class Throw
    {

        /// <summary>
        /// Throws ArgumentNullException without a parameter name.
        /// </summary>
        public static void ForNull(object obj)
        {
            if (obj == null)
                throw new System.ArgumentNullException();
        }

        /// <summary>
        /// A null array is accepted without error; otherwise each element must be non-null, and the
        /// first null element gives ArgumentNullException.
        /// </summary>
        public static void ForNullArgs(params object[] objs)
        {
            if (objs == null)
                return;

            foreach (object obj in objs)
                Throw.ForNull(obj);
        }

        /// <summary>
        /// The array itself must be non-null; any null element gives ArgumentException, and an
        /// empty array passes.
        /// </summary>
        public static void ForNullItem(System.Array array)
        {
            Throw.ForNull(array);

            foreach (object item in array)
            {
                if (item == null)
                    throw new System.ArgumentException();
            }
        }

    }

}
