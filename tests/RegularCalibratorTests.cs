/*
 * Checks RegularCalibrator. Calibrate runs the items in order, but only when Enabled. An Abort
 * during a run stops the remaining items and aborts every item. Period is read from the
 * environment in minutes, with a 60-minute fallback. The alarm callback fires once the period
 * elapses while enabled and resumed, and is held back while suspended. Each calibrator is disposed
 * in a using block.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;
using ForCon = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.Tests
{

    /// <summary>
    /// The only tests that set STA_AUTOCALPERIOD, and so the only ones that make a calibrator.
    /// </summary>
    public class RegularCalibratorTests
    {

        /// <summary>
        /// Writes "calibrate &lt;name&gt;" and "abort &lt;name&gt;" to a log shared by all items so
        /// a test can check the order across items. onCalibrate lets an item act while its own
        /// calibration is running.
        /// </summary>
        private class RecordingItem : ForCon.ICalibrationItem
        {

            public RecordingItem(List<string> log, string name, Action onCalibrate)
            {
                this.log = log;
                this.name = name;
                this.onCalibrate = onCalibrate;
            }

            public void Calibrate()
            {
                this.log.Add("calibrate " + this.name);
                this.onCalibrate();
            }

            public void Abort()
            {
                this.log.Add("abort " + this.name);
            }

            private List<string> log;
            private string name;
            private Action onCalibrate;

        }

        /// <summary>
        /// Upper bound for waits on timer-driven signals; a wait that succeeds returns as soon as
        /// it is signaled, so a large bound costs nothing on success.
        /// </summary>
        private static readonly TimeSpan Generous = TimeSpan.FromSeconds(10);

        [Fact]
        public void CalibrateRunsEveryItemOnlyWhenEnabled()
        {
            List<string> log = new List<string>();
            ForCon.ICalibrationItem[] items = { new RecordingItem(log, "A", delegate { }), new RecordingItem(log, "B", delegate { }) };

            using (RegularCalibrator calibrator = new RegularCalibrator(delegate { }, items))
            {
                calibrator.Calibrate();
                // The calibrator starts disabled, so Calibrate runs no item.
                Assert.Empty(log);

                calibrator.Enabled = true;
                calibrator.Calibrate();
                Assert.Equal(new[] { "calibrate A", "calibrate B" }, log);
            }
        }

        [Fact]
        public void AbortDuringCalibrationStopsTheRestAndAbortsTheItems()
        {
            List<string> log = new List<string>();
            // The variable is declared before the items so that item A's delegate can capture it;
            // the delegate only reads it when called, after the using statement has assigned it.
            RegularCalibrator calibrator = null;
            ForCon.ICalibrationItem[] items =
            {
                new RecordingItem(log, "A", delegate { calibrator.Abort(); }),
                new RecordingItem(log, "B", delegate { })
            };

            using (calibrator = new RegularCalibrator(delegate { }, items))
            {
                // An Abort with no run in progress logs nothing, and it does not stop the later
                // Calibrate from running.
                calibrator.Abort();
                Assert.Empty(log);

                calibrator.Enabled = true;
                calibrator.Calibrate();
                // A's calibration calls Abort, so B never calibrates, and both items are then
                // aborted in item order.
                Assert.Equal(new[] { "calibrate A", "abort A", "abort B" }, log);
            }
        }

        /// <summary>
        /// An unset value or a non-numeric one ("soon") gives the 60-minute default; "5" gives 5
        /// minutes.
        /// </summary>
        [Theory]
        [InlineData(null, 60)]
        [InlineData("soon", 60)]
        [InlineData("5", 5)]
        public void PeriodComesFromTheEnvironmentInMinutes(string value, int minutes)
        {
            Environment.SetEnvironmentVariable("STA_AUTOCALPERIOD", value);
            try
            {
                using (RegularCalibrator calibrator = new RegularCalibrator(delegate { }, new ForCon.ICalibrationItem[0]))
                {
                    Assert.Equal(TimeSpan.FromMinutes(minutes), calibrator.Period);

                    calibrator.Period = TimeSpan.Zero;
                    // A zero period is replaced by the 60-minute default rather than being kept.
                    Assert.Equal(TimeSpan.FromMinutes(60), calibrator.Period);
                }
            }
            finally
            {
                // Cleared in finally so that later tests in the same process see the variable
                // unset.
                Environment.SetEnvironmentVariable("STA_AUTOCALPERIOD", null);
            }
        }

        [Fact]
        public void AlarmCallsTheCallbackOnceEnabledAndResumed()
        {
            ManualResetEvent called = new ManualResetEvent(false);

            using (RegularCalibrator calibrator = new RegularCalibrator(delegate { called.Set(); }, new ForCon.ICalibrationItem[0]))
            {
                calibrator.Enabled = true;
                Assert.True(calibrator.Resume());
                // Set after Resume, the 100 ms period still governs the pending alarm in place of
                // the 60-minute one, so the callback arrives within the wait.
                calibrator.Period = TimeSpan.FromMilliseconds(100);

                Assert.True(called.WaitOne(Generous));
            }
        }

        [Fact]
        public void AlarmWhileSuspendedIsPostponedUntilASecondAfterResume()
        {
            ManualResetEvent called = new ManualResetEvent(false);

            using (RegularCalibrator calibrator = new RegularCalibrator(delegate { called.Set(); }, new ForCon.ICalibrationItem[0]))
            {
                ForCon.IRegularCalibration automation = calibrator;
                calibrator.Enabled = true;
                automation.Suspend();
                // Suspend is called through the IRegularCalibration interface, and Suspending then
                // reports true.
                Assert.True(calibrator.Suspending);

                calibrator.Period = TimeSpan.FromMilliseconds(100);
                // Alarmed is signaled when the period elapses even while suspended. The period is
                // then raised to an hour so that no second alarm occurs, and 300 ms without a
                // callback shows the first alarm is being held.
                Assert.True(calibrator.Alarmed.WaitOne(Generous));
                calibrator.Period = TimeSpan.FromHours(1);
                Assert.False(called.WaitOne(TimeSpan.FromMilliseconds(300)));

                calibrator.Resume();
                // Resume releases the held callback.
                Assert.True(called.WaitOne(Generous));
            }
        }

    }

}
