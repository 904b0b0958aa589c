#region Using directives

using System.Xml.Serialization;
using Int = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using SpaInt = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

#endregion


namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    /// <summary>
    /// Represents a preset item for selector preset function.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>
    /// This library object represents a abstract object that 
    /// has the state according to parameters stored in it.
    /// </para>
    /// </remarks>
    [XmlRoot("SelectorPresetItem", Namespace = "Agilent.B1500.Instrumentation.Models.Spa.Functions")]
    public class SelectorPresetItem
    {

        #region Inner classes

        /// <summary>
        /// Selector switching modes.
        /// </summary>
        public enum SwitchingModes
        {

            /// <summary>
            /// Always SMU.
            /// </summary>
            SmuFixed,

            /// <summary>
            /// Normally PGU (AUX).
            /// </summary>
            AuxBased

        }

        #endregion

        #region Constructors

        /// <overloads>
        /// Overloaded. Initializes a new instance of the 
        /// <see cref="SelectorPresetItem" /> class with 
        /// the specified initial value(s).
        /// </overloads>
        /// <summary>
        /// Default constructor Initializes a new instance of the
        /// <see cref="SelectorPresetItem" /> class.
        /// </summary>
        public SelectorPresetItem()
            : this(SpaInt.SelectorChannel.Null)
        {
        }

        /// <summary>
        /// Constructor Initializes a new instance of the 
        /// <see cref="SelectorPresetItem" /> class
        /// by using the specified initial value.
        /// </summary>
        /// 
        /// <param name="channel">
        /// Channel number of the selector that is referenced 
        /// by the item.
        /// </param>
        public SelectorPresetItem(SpaInt.SelectorChannel channel)
            : this(channel, SwitchingModes.AuxBased, string.Empty)
        {
        }

        /// <summary>
        /// Fields constructor Initializes a new instance of the
        /// <see cref="SelectorPresetItem" /> class by using 
        /// the specified initial values.
        /// </summary>
        /// 
        /// <param name="channel">
        /// Channel number of the selector that is referenced 
        /// by the item.
        /// </param>
        ///
        /// <param name="mode">
        /// Selector switching mode applied to the selector.
        /// </param>
        /// 
        /// <param name="unit">
        /// Module name to which the selector is to be applied.
        /// </param>
        public SelectorPresetItem
            (SpaInt.SelectorChannel channel, SwitchingModes mode, string unit)
        {
            this.channel = (channel == null) ? 
                SpaInt.SelectorChannel.Null : channel;
            this.mode = mode;
            this.unit = (unit == null) ? 
                string.Empty : unit;
        }

        #endregion

        /// <summary>
        /// Gets the channel number.
        /// </summary>
        [XmlIgnore]
        public SpaInt.SelectorChannel Channel
        {
            get { return this.channel; }
        }

        /// <summary>
        /// Gets the integral code.
        /// </summary>
        public int ChannelCode
        {
            get { return ((Int.MbrIntegralAsciiCommandParameter)this.channel).Code; }
            set { this.channel = SpaInt.SelectorChannel.Decode(value); }
        }

        /// <summary>
        /// Gets the selector switching mode.
        /// </summary>
        public SwitchingModes SwitchingMode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        /// <summary>
        /// Gets the module name.
        /// </summary>
        public string Unit
        {
            get { return this.unit; }
            set { this.unit = ((value == null) ? string.Empty : value); }
        }

        private SpaInt.SelectorChannel channel;
        private SwitchingModes mode;
        private string unit;
    
    }

}
