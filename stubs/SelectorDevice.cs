// Stand-in for the SMU/PGU selector device, which this project cannot have: it keeps in memory
// the state that the selector controller's commands set, so that the state can be read back.
using System.Collections.Generic;
using GPrimIfc = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Intr = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.Spa.Primitives
{

    /// <summary>
    /// Represents a SMU/PGU selector that keeps its state in memory.
    /// </summary>
    public class SelectorDevice : ISelectorController
    {

        /// <summary>
        /// Switching of a channel connected to the SMU.
        /// </summary>
        public const string Smu = "SMU";

        /// <summary>
        /// Switching of a channel connected to the AUX (PGU) input.
        /// </summary>
        public const string Aux = "AUX";

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectorDevice" /> class
        /// with the names of the SMUs installed.
        /// </summary>
        public SelectorDevice(params string[] smus)
        {
            this.smus = new List<string>(smus);
            this.available = true;
            this.switching = new Dictionary<Intr.SelectorChannel, string>();
            this.units = new Dictionary<Intr.SelectorChannel, string>();
        }

        #endregion

        /// <summary>
        /// Gets the names of the SMUs installed.
        /// </summary>
        public List<string> Smus
        {
            get { return this.smus; }
        }

        /// <summary>
        /// Gets or sets whether the selector is available.
        /// </summary>
        public bool Available
        {
            get { return this.available; }
            set { this.available = value; }
        }

        /// <summary>
        /// Gets whether the selector is active.
        /// </summary>
        public bool Active
        {
            get { return this.active; }
        }

        /// <summary>
        /// Gets the switching of each channel that is set: <see cref="Smu" /> or <see cref="Aux" />.
        /// </summary>
        public Dictionary<Intr.SelectorChannel, string> Switching
        {
            get { return this.switching; }
        }

        /// <summary>
        /// Gets the name of the SMU set for each channel that has one.
        /// </summary>
        public Dictionary<Intr.SelectorChannel, string> Units
        {
            get { return this.units; }
        }

        #region ISelectorController member implementations

        /// <summary>
        /// Resets every channel.
        /// </summary>
        public void Clear()
        {
            this.switching.Clear();
            this.units.Clear();
        }

        /// <summary>
        /// Activates the selector.
        /// </summary>
        public void Activate()
        {
            this.active = true;
        }

        /// <summary>
        /// Inactivates the selector.
        /// </summary>
        public void Inactivate()
        {
            this.active = false;
        }

        /// <summary>
        /// Gets new descriptors of the SMUs installed.
        /// </summary>
        public GPrimIfc.ResourceDescriptorSet GetSmuDscrs()
        {
            GPrimIfc.ResourceDescriptorSet dscrs = new GPrimIfc.ResourceDescriptorSet();

            foreach (string smu in this.smus)
                dscrs.Add(new GPrimIfc.ResourceDescriptor(smu));

            return dscrs;
        }

        /// <summary>
        /// Switches the channel to the SMU.
        /// </summary>
        public void SwitchToSmu(Intr.SelectorChannel channel)
        {
            this.switching[channel] = Smu;
        }

        /// <summary>
        /// Switches the channel to the AUX (PGU) input.
        /// </summary>
        public void SwitchToAux(Intr.SelectorChannel channel)
        {
            this.switching[channel] = Aux;
        }

        /// <summary>
        /// Sets the channel always connected to the specified SMU.
        /// </summary>
        public void SetSmuFixedFor(Intr.SelectorChannel channel, GPrimIfc.ResourceDescriptor unit)
        {
            this.switching[channel] = Smu;
            this.units[channel] = unit.Name;
        }

        /// <summary>
        /// Sets the channel normally connected to the AUX (PGU) input, and to the specified SMU when it is used.
        /// </summary>
        public void SetAuxBasedFor(Intr.SelectorChannel channel, GPrimIfc.ResourceDescriptor unit)
        {
            this.switching[channel] = Aux;
            this.units[channel] = unit.Name;
        }

        #endregion

        private List<string> smus;
        private bool available;
        private bool active;
        private Dictionary<Intr.SelectorChannel, string> switching;
        private Dictionary<Intr.SelectorChannel, string> units;

    }

}
