/*
 * Declares the thermometer contract: channel count, interval, format, enable checks and
 * temperature reads.
 */
#region 名前空間のインポート
using System;
#endregion

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    public interface IThermometerControl
    {
        event EventHandler ActiveChanged;
        int Channels { get; }
        TimeSpan Interval { get; }
        string Format { get; }
        bool DoINeedStart { get; }
        bool Enabled();
        bool Enabled(int ch);
        /// <summary>
        /// Declared void, so readings can reach the caller only through the supplied array.
        /// </summary>
        void GetTemperature(double[] temp, TimeSpan timeout);
    }
}
