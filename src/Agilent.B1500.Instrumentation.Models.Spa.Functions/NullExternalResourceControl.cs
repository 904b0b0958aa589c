using System;
using System.Threading;
using Prims = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using FuncIfc = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    
    /// <summary>
    /// Represents a class for null external resource control.
    /// </summary>
	public class NullExternalResourceControl :
	FuncIfc.IExternalResourceControl, IExternalResourceControlCollection
	{

		#region Constructors 'n Destructors

		/// <overloads>
		/// Overloaded. Creates a new instance of the
		/// <see cref="NullExternalResourceControl" /> class.
		/// </overloads>
		/// 
		/// <summary>
		/// Default constructor Creates a new instance of the 
		/// <see cref="NullExternalResourceControl" /> class.
		/// </summary>
		public NullExternalResourceControl()
		{
			this.communicationErrorOccurred = new AutoResetEvent(false);
		}

		#endregion

		#region IExternalResourceControl member implementations

		/// <summary>
		/// Gets whether external resource control is active; always false.
		/// </summary>
		public bool Active
			{ get { return false; } }

		/// <summary>
		/// Gets or sets whether external resource control is operable; always false.
		/// </summary>
		public bool Operable
			{ get { return false; } set {} }

		/// <summary>
		/// Does nothing.
		/// </summary>
		public void AbortCommunication()
			{}

		/// <summary>
		/// Does nothing.
		/// </summary>
		public void AbortCommunication
			(Prims.ExternalResourceCommunicationException e)
			{}

		/// <summary>
		/// Never signaled.
		/// </summary>
		public event EventHandler ActiveChanged
			{ add {} remove {} }

		/// <summary>
		/// Never signaled.
		/// </summary>
		public event EventHandler CommandIssuing
			{ add {} remove {} }

		/// <summary>
		/// Never signaled.
		/// </summary>
		public event EventHandler CommandIssued
			{ add {} remove {} }

		#endregion

		/// <summary>
		/// Gets the event that is signaled when some external controller 
		/// that is being controlled experienced a communication error.
		/// </summary>
		public AutoResetEvent CommunicationErrorOccurred
		{ 
			get { return this.communicationErrorOccurred; }
		}

		private static void Fallback(object sender, EventArgs args) {}

        private AutoResetEvent communicationErrorOccurred;

	}

}
