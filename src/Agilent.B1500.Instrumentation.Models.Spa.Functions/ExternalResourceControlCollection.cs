using System;
using System.Collections.Generic;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    using IExternalResourceControl = Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface.IExternalResourceControl;

    /// <summary>
    /// Represents a set of control set for external resources.
    /// </summary>
    /// 
    /// <typeparam name="T">
    /// External resource control for a specific controller.
    /// </typeparam>
    /// 
    /// <remarks>
    /// <para>
    /// The type parameter <typeparamref name="T" /> can be 
    /// an interface or a class. If it is an interface, the interface 
    /// should have the <see cref="IExternalResourceControl" /> 
    /// as the base interface. If it is a class, the class should 
    /// implement the <see cref="IExternalResourceControl" />.
    /// </para>
    /// </remarks>
    public class ExternalResourceControlCollection<T> : List<T>, IExternalResourceControlCollection, IExternalResourceControl
        where T : IExternalResourceControl
    {

        #region Constructors

        /// <overloads>
        /// <para>
        /// Overloaded. Initializes a new instance of the 
        /// <see cref="ExternalResourceControlCollection{T}" /> 
        /// class.
        /// </para>
        /// <para>
        /// Overloaded. Initializes a new instance of the 
        /// <see cref="ExternalResourceControlCollection{T}" /> 
        /// by using the specified arguments.
        /// </para>
        /// </overloads>
        /// 
        /// <summary>
        /// Default constructor Initializes a new instance of the
        /// <see cref="ExternalResourceControlCollection{T}" /> 
        /// class.
        /// </summary>
        public ExternalResourceControlCollection()
            : base()
        {
        }

        /// <summary>
        /// Collection constructor Initializes a new instance of the
        /// <see cref="ExternalResourceControlCollection{T}" /> 
        /// class by using the specified collection.
        /// </summary>
        /// 
        /// <param name="collection">
        /// The collection whose elements are copied to the new set
        /// object.
        /// </param>
        public ExternalResourceControlCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Capacity constructor Initializes a new instance of the
        /// <see cref="ExternalResourceControlCollection{T}" /> 
        /// class by using the specified initial capacity. An 
        /// initial capacity is the number of elements that the set 
        /// can store before the system automatically increases it.
        /// </summary>
        /// 
        /// <param name="capacity">
        /// The intial number of elements that the collection can contain.
        /// </param>
        public ExternalResourceControlCollection(int capacity)
            : base(capacity)
        {
        }

        #endregion

        #region IExternalResourceControl member implementations

        /// <summary>
        /// Implemented explicitly so the collection can stand in as a single control that combines
        /// its members.
        /// </summary>
        bool IExternalResourceControl.Active
        {
            // True when at least one member is active. An empty collection reports false, because
            // TrueForAll returns true on an empty list.
            get { return (!this.TrueForAll((control) => !control.Active)); }
        }

        bool IExternalResourceControl.Operable
        {
            // Uses the same any-of rule as Active, and an empty collection gives false. The setter
            // pushes the value to every member.
            get { return (!this.TrueForAll((control) => (!control.Operable))); }
            set { this.ForEach((control) => control.Operable = value); }
        }

        /// <summary>
        /// Forwarded to each member in list order. An exception from one member stops the members
        /// after it.
        /// </summary>
        void IExternalResourceControl.AbortCommunication()
        {
            this.ForEach((control) => control.AbortCommunication());
        }

        void
            IExternalResourceControl.AbortCommunication
            (Prim.ExternalResourceCommunicationException e)
        {
            this.ForEach((control) => control.AbortCommunication(e));
        }

        /// <summary>
        /// Handlers attach only to the members present at subscription time. Controls added later
        /// never receive them, so subscribe after the list is filled and unsubscribe before it
        /// changes.
        /// </summary>
        event EventHandler
            IExternalResourceControl.ActiveChanged
        {
            add
            {
                this.ForEach((control) => control.ActiveChanged += value);
            }

            remove
            {
                this.ForEach((control) => control.ActiveChanged -= value);
            }
        }
        
        /// <summary>
        /// Uses the same subscription rule as ActiveChanged, limited to the current members.
        /// </summary>
        event EventHandler
            IExternalResourceControl.CommandIssuing
        {
            add
            {
                this.ForEach((control) => control.CommandIssuing += value);
            }

            remove
            {
                this.ForEach((control) => control.CommandIssuing -= value);
            }
        }
        
        /// <summary>
        /// Uses the same subscription rule as ActiveChanged, limited to the current members.
        /// </summary>
        event EventHandler
            IExternalResourceControl.CommandIssued
        {
            add
            {
                this.ForEach((control) => control.CommandIssued += value);
            }

            remove
            {
                this.ForEach((control) => control.CommandIssued -= value);
            }
        }

        #endregion

    }


}
