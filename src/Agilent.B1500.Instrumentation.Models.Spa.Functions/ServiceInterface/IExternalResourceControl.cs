using System;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface
{

    /// <summary>
    /// Represents an interface for external resource control.
    /// </summary>
	public interface IExternalResourceControl
	{

		#region Properties

		/// <summary>
		/// Gets whether external resource control is active.
		/// </summary>
		bool Active { get; }

		/// <summary>
		/// Gets or sets whether external resource control is operable.
		/// </summary>
		bool Operable { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Aborts the communication.
		/// </summary>
		void AbortCommunication();

		/// <summary>
		/// Aborts the communication and cancels the pending command if any 
		/// exists. Tells the information about the communication error.
		/// </summary>
		void AbortCommunication(Prim.ExternalResourceCommunicationException e);

		#endregion

		#region Events

		/// <summary>
		/// Gets the event that is signaled when Active changes.
		/// </summary>
		event EventHandler ActiveChanged;

		/// <summary>
		/// Gets the event that is signaled when some command is 
		/// issued to the external resource controller.
		/// </summary>
		event EventHandler CommandIssuing;

		/// <summary>
		/// Gets the event that is signaled when the issuing command is finished.
		/// </summary>
		event EventHandler CommandIssued;

		#endregion

	}

}
