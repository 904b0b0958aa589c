/*
 * Runs automatic calibration on a one-shot timer that re-arms itself after every alarm. When the
 * timer fires, Alarm signals the Alarmed event. It calls the supplied callback only if the
 * calibrator is enabled and resumed; otherwise it marks the alarm as postponed, so that Resume can
 * fire it one second later. Calibrate runs the calibration items in order, and Abort stops that
 * loop and asks every item to abort. The volatile flags are shared between the timer thread and
 * the callers.
 */
using System;
using System.Threading;
using Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Func = Agilent.B1500.Instrumentation.Models.Spa.Functions;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    public class RegularCalibrator : IRegularCalibration, IDisposable
    {

        /// <summary>
        /// Callback method type.
        /// </summary>
        /// 
        /// <param name="cal">
        /// Regular calibrator.
        /// </param>
        public delegate void Callback(RegularCalibrator cal);

        #region Constructors

        /// <summary>
        /// Constructor Initializes a new instance of the 
        /// <see cref="RegularCalibrator" /> class by using 
        /// the specified arguments.
        /// </summary>
        public RegularCalibrator(Callback callback, ICalibrationItem[] items)
        {
            Throw.ForNull(callback);
            Throw.ForNull(items);

            this.enabled = false;
            this.alarmed = new AutoResetEvent(false);
            this.resumed = new ManualResetEvent(false);

            this.period = LookUpPeriod();
            
            // A period of TimeSpan.Zero makes this a one-shot timer, due after the first period.
            // Alarm re-arms it each time, so the next alarm is counted from the end of the
            // previous alarm's handling.
            this.timer = new Timer(new TimerCallback(Alarm), null, this.period, TimeSpan.Zero);

            this.postponed = false;
            this.calibrating = false;
            this.aborting = false;
            
            this.items = items;
            this.callback = callback;
        }

        ///<summary>
        /// <see cref="IDisposable" />
        ///</summary>
        ~RegularCalibrator() { this.Dispose(false); }

        #endregion

        public TimeSpan Period
        {
            get { return period; }
            // A zero or negative value falls back to the 60-minute default, and the new period
            // also reschedules the pending alarm from now.
            set { PresetAlarm(period = (value <= TimeSpan.Zero) ? defaultPeriod : value); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public bool Suspending
        {
            // A zero-timeout poll that is true while resumed is unsignaled, which includes the
            // state right after construction until Resume is first called.
            get { return (!resumed.WaitOne(TimeSpan.Zero, false)); }
        }
        
        public AutoResetEvent Alarmed
        {
            get { return this.alarmed; }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool Suspend()
        {
            return resumed.Reset();
        }

        public bool Resume()
        {
            if (!resumed.Set())
                return false;

            // If an alarm arrived while the calibrator was suspended or disabled, calibration is
            // rescheduled for one second later instead of waiting a full period.
            if (postponed)
                PresetAlarm(resumingDelay);

            return true;
        }

        public void Calibrate()
        {
            if (!enabled)
                return;

            try
            {
                // The flags are cleared in finally, so an item that throws doesn't leave Abort
                // believing a calibration is still running.
                calibrating = true;
                aborting = false;
                InvokeItemizedCalibration();
            }
            finally
            {
                aborting = false;
                calibrating = false;
            }
        }

        public void Abort()
        {
            if (!calibrating)
                return;

            // Setting aborting first stops InvokeItemizedCalibration before the next item starts;
            // every item, including ones not yet started, is then asked to abort.
            aborting = true;
            AbortItemizedCalibration();
        }

        protected virtual void Dispose(bool disposing)
        {
            // The finalizer passes false, so nothing is released on that path.
            if (disposing)
            {
                timer.Dispose();
                resumed.Close();
                alarmed.Close();
            }
        }

        private void PresetAlarm(TimeSpan delay)
        {
            timer.Change(delay, TimeSpan.Zero);
        }

        private void Alarm(object state)
        {
            // Alarmed is signaled on every alarm, whether or not the callback runs.
            alarmed.Set();

            try
            {
                // If the callback throws, postponed keeps its previous value, but finally still
                // re-arms the timer.
                if (enabled && resumed.WaitOne(TimeSpan.Zero, false))
                {
                    callback(this);
                    postponed = false;
                }
                else
                    postponed = true;
            }
            finally
            {
                PresetAlarm(period);
            }
        }

        private void InvokeItemizedCalibration()
        {
            for (int i = 0; i < items.Length && (!aborting); i++)
                items[i].Calibrate();
        }

        private void AbortItemizedCalibration()
        {
            for (int i = 0; i < items.Length; i++)
                items[i].Abort();
        }

        /// <summary>
        /// Reads the period in minutes from STA_AUTOCALPERIOD; "30" gives 30 minutes. A missing
        /// variable or non-integer text makes Int32.Parse throw, and the 60-minute default is used
        /// instead.
        /// </summary>
        private static TimeSpan LookUpPeriod()
        {
            try
            {
                return GetTimeSpanFromEnvironmentVariable
                    ("STA_AUTOCALPERIOD");
            }
            catch
            {
                return defaultPeriod;
            }
        }

        private static TimeSpan GetTimeSpanFromEnvironmentVariable(string name)
        {
            return TimeSpan.FromMinutes(Int32.Parse(Environment.GetEnvironmentVariable(name)));
        }

        private static readonly TimeSpan defaultPeriod = TimeSpan.FromMinutes(60);
        private static readonly TimeSpan resumingDelay = TimeSpan.FromSeconds(1);

        /// <summary>
        /// These are volatile because the timer thread and the callers read and write these flags
        /// without locks.
        /// </summary>
        private volatile bool enabled, postponed, calibrating, aborting;

        private AutoResetEvent alarmed;
        private ManualResetEvent resumed;
        
        private TimeSpan period;
        private Timer timer;

        private Callback callback;
        private ICalibrationItem[] items;

    }

}
