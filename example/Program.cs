/*
 * Reads the FunctionModule attribute on SelectorPreset, configures a three-unit selector through
 * SelectorSwitching, applies it, and round-trips the resulting preset through XML. It then sets up
 * a duplicate channel assignment, runs a regular calibration over two printing items, fills a
 * buffer from a NaN generator and prints it through a sink delegate, and reports a collection of
 * null external resource controls. The steps share the selector, switching and items objects, so
 * later steps see what earlier ones set.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using For = Agilent.B1500.DataModels;
using ForCon = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;
using GPrimIfc = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Intr = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Lib = Agilent.B1500.Library;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.Example
{

    /// <summary>
    /// Does the part of the B1500 service program that loads the function 
    /// assembly and drives its functions, and prints each result.
    /// </summary>
    public static class Program
    {

        /// <summary>
        /// Calibration item that tells when it runs.
        /// </summary>
        private class PrintingCalibrationItem : ForCon.ICalibrationItem
        {

            public PrintingCalibrationItem(string name)
            {
                this.name = name;
            }

            public void Calibrate()
            {
                // Printing here makes the order in which the calibrator runs each item visible in
                // the output.
                Console.WriteLine("  calibrated {0}", this.name);
            }

            public void Abort()
            {
                Console.WriteLine("  aborted {0}", this.name);
            }

            private string name;

        }

        public static void Main()
        {
            // GetCustomAttribute returns null when the attribute is absent and throws when there
            // are several, so SelectorPreset must carry exactly one for the member accesses below
            // to work.
            Lib.FunctionModuleAttribute module = (Lib.FunctionModuleAttribute)Attribute.GetCustomAttribute(
                typeof(SelectorPreset), typeof(Lib.FunctionModuleAttribute));
            // Activator.CreateInstance needs a public parameterless constructor on both module
            // types; the instances are printed through ToString.
            Console.WriteLine("Loaded {0}: code module {1}, data module {2}, profile {3}",
                typeof(SelectorPreset).Name, Activator.CreateInstance(module.CodeModule),
                Activator.CreateInstance(module.DataModule), module.Profile.Name);

            Prim.SelectorDevice selector = new Prim.SelectorDevice("SMU1", "SMU2", "SMU3");
            SelectorSwitching switching = new SelectorSwitching(selector);
            ForCon.ISelectorSwitching items = switching;

            // Items are edited between Sync and SetUp, and the selector state is read only after
            // SetUp.
            switching.Sync();
            switching.Enabled = true;
            items[0].Unit = new GPrimIfc.ResourceDescriptor("SMU1");
            items[0].SelectorSwitching = new For.Descriptor("Always SMU");
            items[1].Unit = new GPrimIfc.ResourceDescriptor("SMU2");
            items[1].SelectorSwitching = new For.Descriptor("Normally PGU (AUX)");
            switching.SetUp();

            Console.WriteLine("Selector after SetUp: active {0}", selector.Active);
            foreach (Intr.SelectorChannel ch in Intr.SelectorChannel.Enumerate())
            {
                string unit;
                // For a channel with no unit, TryGetValue leaves unit null, which prints as empty
                // text.
                selector.Units.TryGetValue(ch, out unit);
                Console.WriteLine("  CH{0}: {1} {2}", ch.ChannelNumber, selector.Switching[ch], unit);
            }

            // XmlSerializer requires SelectorPreset to have a public parameterless constructor to
            // deserialize it.
            XmlSerializer serializer = new XmlSerializer(typeof(SelectorPreset));
            StringWriter xml = new StringWriter();
            serializer.Serialize(xml, new SelectorPreset(switching));
            Console.WriteLine("Selector preset as XML:\n{0}", xml);

            // Reading back from the same text shows which switching state survives the XML round
            // trip.
            SelectorPreset preset = (SelectorPreset)serializer.Deserialize(new StringReader(xml.ToString()));
            Console.WriteLine("Selector preset read back: enabled {0}", preset.Enabled);
            foreach (SelectorPresetItem item in preset.ItemsIO)
                Console.WriteLine("  CH{0}: {1} {2}", item.Channel.ChannelNumber, item.SwitchingMode, item.Unit);

            // Channel 0 still holds SMU1 from the first setup, so the catch below expects SetUp to
            // reject this second assignment.
            items[1].Unit = new GPrimIfc.ResourceDescriptor("SMU1");
            try
            {
                switching.SetUp();
            }
            catch (ForCon.DuplicateSelectorChannelAssignmentException e)
            {
                Console.WriteLine("SMU1 on two channels: {0}: {1}", e.GetType().Name, e.Message);
            }

            Console.WriteLine("Regular calibration:");
            // The empty delegate is the calibrator's first argument; using disposes the calibrator
            // after Calibrate.
            using (RegularCalibrator calibrator = new RegularCalibrator(delegate { },
                new ForCon.ICalibrationItem[] { new PrintingCalibrationItem("SMU1"), new PrintingCalibrationItem("SMU2") }))
            {
                calibrator.Enabled = true;
                calibrator.Calibrate();
            }

            For.DatumDescriptorSet dscrs = new For.DatumDescriptorSet();
            dscrs.Add(new For.DatumDescriptor("Id"));
            dscrs.Add(new For.DatumDescriptor("Vg"));
            // One slot per descriptor; Read fills it starting at offset 0.
            For.IQualifiedDouble[] buffer = new For.IQualifiedDouble[dscrs.Count];
            new NanDataGeneratorSet(dscrs).Read(buffer, 0);

            // Values are matched to names by index, so data must not be longer than dscrs; the
            // return value is the count printed.
            DataSinkingMethod sink = delegate(For.IQualifiedDouble[] data)
            {
                for (int i = 0; i < data.Length; i++)
                    Console.WriteLine("  {0} = {1}", dscrs[i].Name, data[i].Value);
                return data.Length;
            };
            Console.WriteLine("NaN dummy data:");
            sink(buffer);

            // Active and Operable are read through the interface over a collection of two null
            // controls.
            ForCon.IExternalResourceControl controls = new ExternalResourceControlCollection<NullExternalResourceControl>(
                new NullExternalResourceControl[] { new NullExternalResourceControl(), new NullExternalResourceControl() });
            Console.WriteLine("External resource controls: active {0}, operable {1}", controls.Active, controls.Operable);
        }

    }

}
