/*
 * Acts as a thermometer control that has nothing behind it: it reports zero channels, nothing
 * enabled, no start needed, an empty format and a two-minute interval. ActiveChanged handlers are
 * stored but never raised.
 */
using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{

	public class NullThermometerControl : IThermometerControl
	{

		public NullThermometerControl()
		{
			// Seeds the backing delegate with an empty handler, so it stays non-null even after
			// every subscriber is removed.
			this.activeChanged = new EventHandler((sender, args) => {});
		}

		public event EventHandler ActiveChanged { add { activeChanged += value; } remove { activeChanged -= value; } }

		#region IThermometerControl member implementations

		public string Format
		{
			get { return string.Empty; }
		}

		public TimeSpan Interval
		{
			get { return TimeSpan.FromMinutes(2); }
		}

		public bool DoINeedStart
		{
			get { return false; }
		}

		public int Channels
		{
			get { return 0; }
		}

		public bool Enabled()
		{
			return false;
		}

		public bool Enabled(int ch)
		{
			return false;
		}

		/// <summary>
		/// Leaves the temp array unchanged, so callers keep whatever values it already held.
		/// </summary>
		public void GetTemperature(double[] temp, TimeSpan timeout)
		{
		}

		#endregion

		#region Attributes

		private event EventHandler activeChanged;

		#endregion

	}

}
