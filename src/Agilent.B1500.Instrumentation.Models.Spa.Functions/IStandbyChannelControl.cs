/*
 * Declares the standby channel contract: three events, an in-operation flag, a call to turn
 * standby off, and a check on setup exceptions.
 */
#region 名前空間のインポート
using System;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.B1500.Library.ServiceInterface;
#endregion

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    public interface IStandbyChannelControl
    {
        event EventHandler StandbyStateChanged;
        event EventHandler CommandIssuing;
        event EventHandler CommandIssued;
        //Properties
        bool InOperation { get; }
        //Functions
        void StandbyOff();
        /// <summary>
        /// Takes the setup exception and returns a flag for whether standby must be turned off.
        /// </summary>
        bool MandatoryStandbyOffRequired(GenericSetupException e);
    }
}
