/*
 * Checks SelectorSwitching against an in-memory SelectorDevice that offers SMU1 to SMU3. SetUp
 * sends the items to the selector only after Sync, only while the selector is available, and only
 * when enabled; when disabled it clears and inactivates the selector. It refuses one unit on two
 * channels and drops units the device no longer offers. Items accept only offered units and known
 * options. SelectorPreset captures each channel's mode and unit, and it survives an XML round
 * trip.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;
using For = Agilent.B1500.DataModels;
using ForCon = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;
using GPrimIfc = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Intr = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.Tests
{

    public class SelectorSwitchingTests
    {

        /// <summary>
        /// The four channels CH1 to CH4, in the same order as the switching items, so index 0 is
        /// CH1.
        /// </summary>
        private static readonly Intr.SelectorChannel[] Channels = Intr.SelectorChannel.Enumerate();

        private readonly Prim.SelectorDevice selector = new Prim.SelectorDevice("SMU1", "SMU2", "SMU3");

        /// <summary>
        /// Synchronized and enabled, with CH1 "Always SMU" on SMU1 and CH2 "Normally PGU (AUX)" on SMU2.
        /// </summary>
        private SelectorSwitching MakeSwitching()
        {
            SelectorSwitching switching = new SelectorSwitching(this.selector);
            ForCon.ISelectorSwitching items = switching;

            // Sync comes before the item edits; without it, SetUp does nothing.
            switching.Sync();
            switching.Enabled = true;
            items[0].Unit = new GPrimIfc.ResourceDescriptor("SMU1");
            items[0].SelectorSwitching = new For.Descriptor("Always SMU");
            items[1].Unit = new GPrimIfc.ResourceDescriptor("SMU2");
            items[1].SelectorSwitching = new For.Descriptor("Normally PGU (AUX)");
            return switching;
        }

        [Fact]
        public void SetUpLeavesTheSelectorInTheItemsState()
        {
            // "Always SMU" becomes SMU switching plus a unit, and "Normally PGU (AUX)" becomes AUX
            // switching plus a unit. CH3 has no unit but is still switched to AUX, and no unit
            // entry is sent for it.
            this.MakeSwitching().SetUp();

            Assert.True(this.selector.Active);
            Assert.Equal(Prim.SelectorDevice.Smu, this.selector.Switching[Channels[0]]);
            Assert.Equal("SMU1", this.selector.Units[Channels[0]]);
            Assert.Equal(Prim.SelectorDevice.Aux, this.selector.Switching[Channels[1]]);
            Assert.Equal("SMU2", this.selector.Units[Channels[1]]);
            Assert.Equal(Prim.SelectorDevice.Aux, this.selector.Switching[Channels[2]]);
            Assert.False(this.selector.Units.ContainsKey(Channels[2]));
        }

        [Fact]
        public void SetUpWhenDisabledClearsAndInactivatesTheSelector()
        {
            SelectorSwitching switching = this.MakeSwitching();
            switching.SetUp();

            switching.Enabled = false;
            // After a SetUp with Enabled false, the selector is inactive and every channel entry
            // has been cleared.
            switching.SetUp();

            Assert.False(this.selector.Active);
            Assert.Empty(this.selector.Switching);
            Assert.Empty(this.selector.Units);
        }

        [Fact]
        public void SetUpDoesNothingBeforeSyncOrWithTheSelectorUnavailable()
        {
            SelectorSwitching switching = new SelectorSwitching(this.selector);
            switching.Enabled = true;
            switching.SetUp();
            Assert.False(this.selector.Active);

            switching.Sync();
            // After Sync but with the selector unavailable, SetUp still sends nothing: the
            // selector is not activated and no channel is switched.
            this.selector.Available = false;
            switching.SetUp();
            Assert.False(this.selector.Active);
            Assert.Empty(this.selector.Switching);
        }

        [Fact]
        public void SetUpRefusesOneUnitOnTwoChannels()
        {
            SelectorSwitching switching = this.MakeSwitching();
            ((ForCon.ISelectorSwitching)switching)[3].Unit = new GPrimIfc.ResourceDescriptor("SMU2");

            ForCon.DuplicateSelectorChannelAssignmentException e =
                Assert.Throws<ForCon.DuplicateSelectorChannelAssignmentException>(() => switching.SetUp());

            Assert.Contains("SMU2", e.Message);
            Assert.False(this.selector.Active);
        }

        [Fact]
        public void SetUpClearsAUnitThatIsNoLongerOffered()
        {
            SelectorSwitching switching = this.MakeSwitching();
            // SMU1 is no longer offered when SetUp runs, so CH1's unit becomes the empty-named
            // descriptor and no unit is sent for CH1, while CH2 keeps SMU2.
            this.selector.Smus.Remove("SMU1");

            switching.SetUp();

            Assert.Equal(string.Empty, switching[0].Unit.ToString());
            Assert.False(this.selector.Units.ContainsKey(Channels[0]));
            Assert.Equal("SMU2", this.selector.Units[Channels[1]]);
        }

        [Fact]
        public void ItemTakesOnlyOfferedUnitsAndKnownOptions()
        {
            ForCon.ISelectorSwitchingItem item = ((ForCon.ISelectorSwitching)this.MakeSwitching())[1];

            // SMU9 is not offered, so the unit becomes the empty-named descriptor. The unknown
            // option "Sometimes" does not keep the previous "Normally PGU (AUX)"; it falls back to
            // "Always SMU".
            item.Unit = new GPrimIfc.ResourceDescriptor("SMU9");
            item.SelectorSwitching = new For.Descriptor("Sometimes");

            Assert.Equal(string.Empty, item.Unit.ToString());
            Assert.Equal("Always SMU", item.SelectorSwitching.Name);
        }

        [Fact]
        public void PresetHoldsEachChannelsModeAndUnit()
        {
            // The preset copies Enabled, maps CH1 to SmuFixed on SMU1 and CH2 to AuxBased on SMU2,
            // and gives CH4, which has no unit, an empty string rather than null.
            SelectorPreset preset = new SelectorPreset(this.MakeSwitching());

            Assert.True(preset.Enabled);
            Assert.Equal(SelectorPresetItem.SwitchingModes.SmuFixed, preset[Channels[0]].SwitchingMode);
            Assert.Equal("SMU1", preset[Channels[0]].Unit);
            Assert.Equal(SelectorPresetItem.SwitchingModes.AuxBased, preset[Channels[1]].SwitchingMode);
            Assert.Equal("SMU2", preset[Channels[1]].Unit);
            Assert.Equal(string.Empty, preset[Channels[3]].Unit);
        }

        [Fact]
        public void PresetReadBackFromXmlHoldsTheSameItems()
        {
            SelectorPreset preset = new SelectorPreset(this.MakeSwitching());
            // XmlSerializer writes the preset through ItemsIO, which holds one item per channel,
            // four in all.
            XmlSerializer serializer = new XmlSerializer(typeof(SelectorPreset));
            StringWriter xml = new StringWriter();

            serializer.Serialize(xml, preset);
            SelectorPreset read = (SelectorPreset)serializer.Deserialize(new StringReader(xml.ToString()));

            Assert.True(read.Enabled);
            Assert.Equal(Channels.Length, read.ItemsIO.Length);
            foreach (Intr.SelectorChannel ch in Channels)
            {
                Assert.Equal(preset[ch].SwitchingMode, read[ch].SwitchingMode);
                Assert.Equal(preset[ch].Unit, read[ch].Unit);
            }
        }

        [Fact]
        public void PresetItemsIOTakesAPartialSetButNoNullItem()
        {
            SelectorPreset preset = new SelectorPreset();

            // A partial array is accepted: CH2 is found, CH1 reads null, and an array that
            // contains a null item throws ArgumentException.
            preset.ItemsIO = new SelectorPresetItem[] { new SelectorPresetItem(Channels[1]) };

            Assert.Null(preset[Channels[0]]);
            Assert.NotNull(preset[Channels[1]]);
            Assert.Throws<System.ArgumentException>(() => preset.ItemsIO = new SelectorPresetItem[] { null });
        }

    }

}
