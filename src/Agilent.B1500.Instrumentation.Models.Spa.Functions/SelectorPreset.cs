#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Lib = Agilent.B1500.Library;
using Int = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

#endregion


namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    /// <summary>
    /// Definition of a module for selector preset function.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>
    /// This library object is used by the selector preset function
    /// that presets the selector modules to the state according to the
    /// module parameter values stored into this object instance.
    /// </para>
    /// </remarks>
    [XmlRoot("SelectorPreset", Namespace = "Agilent.B1500.Instrumentation.Models.Spa.Functions")]
    [Lib.FunctionModuleAttribute(typeof(CodeModule), typeof(DataModule), typeof(Lib.ServiceInterface.PrivateProfile), ModificationControl = false)]
    [Guid("99DBF477-1832-43fa-85A9-42A7CC2E4268")]
    public class SelectorPreset : Agilent.B1500.Library.FunctionModule
    {

        #region Constructors

        /// <summary>
        /// Default constructor Initializes a new instance of the
        /// <see cref="SelectorPreset" /> class.
        /// </summary>
        public SelectorPreset()
        {
            this.enabled = false;

            this.map = new Hashtable();

            foreach (Int.SelectorChannel ch in Int.SelectorChannel.Enumerate())
                this.map.Add(ch, new SelectorPresetItem(ch));
        }

        /// <summary>
        /// Constructor Initializes a new instance of the
        /// <see cref="SelectorPreset" /> class by using
        /// the given state.
        /// </summary>
        /// 
        /// <param name="items">
        /// Selector switching state.
        /// </param>
        public SelectorPreset(SelectorSwitching items)
        {
            this.enabled = items.Enabled;
            this.map = new Hashtable();

            for (int i = 0; i < items.Count; i++)
            {
                SelectorSwitchingItem item = items[i];

                SelectorPresetItem.SwitchingModes mode;

                if (item.SelectorSwitching.Equals(SelectorSwitchingItem.SwitchingOption.SmuFixed))
                    mode = SelectorPresetItem.SwitchingModes.SmuFixed;
                else if (item.SelectorSwitching.Equals(SelectorSwitchingItem.SwitchingOption.AuxBased))
                    mode = SelectorPresetItem.SwitchingModes.AuxBased;
                else
                    throw new InvalidOperationException();

                this.map.Add(item.Channel, new SelectorPresetItem(item.Channel,
                    mode, item.Unit.ToString()));
            }
        }

        #endregion

        /// <summary>
        /// Gets or set whether the control by SelectorPreset function 
        /// is enabled or not.
        /// </summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// Gets selector preset items.
        /// </summary>
        public SelectorPresetItem[] ItemsIO
        {
            get
            {
                return this.ToArray();
            }
            set
            {
                Throw.ForNullItem(value);

                Hashtable map = new Hashtable();

                // SelectorPresetItem[] needs not to have all the channel
                // items but this should work regardless.
                foreach (SelectorPresetItem item in value)
                    map.Add(item.Channel, item);

                this.map = map;
            }
        }

        /// <summary>
        /// Gets selector preset item for the specified channel.
        /// </summary>
        [XmlIgnore]
        public SelectorPresetItem this[Int.SelectorChannel channel]
        {
            get
            {
                if (!this.map.ContainsKey(channel))
                    return null;

                return (SelectorPresetItem)this.map[channel];
            }
        }

        private SelectorPresetItem[] ToArray()
        {
            List<SelectorPresetItem> items = new List<SelectorPresetItem>();

            foreach (Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.SelectorChannel ch
                in Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.SelectorChannel.Enumerate())
            {
                if (this.map.ContainsKey(ch))
                    items.Add((SelectorPresetItem)this.map[ch]);
            }

            return items.ToArray();   
        }

        private bool enabled;
        private Hashtable map;
    
    }

}
