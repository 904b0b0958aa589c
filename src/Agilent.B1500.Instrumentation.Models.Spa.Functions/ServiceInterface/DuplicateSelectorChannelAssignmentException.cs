using System;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.ServiceInterface
{

    /// <summary>
    /// The exception that is thrown when one resource 
    /// is assigned to more than one selector channel.
    /// </summary>
    public class DuplicateSelectorChannelAssignmentException : Exception
    {

        #region Constructors

        /// <summary>
        /// Constructor Initializes a new instance of the
        /// <see cref="DuplicateSelectorChannelAssignmentException" /> 
        /// class by using the specified resource name.
        /// </summary>
        /// 
        /// <param name="unitName">
        /// Name of the resource assigned to more than one channel.
        /// </param>
        public DuplicateSelectorChannelAssignmentException(string unitName)
            : base(string.Format("{0} is assigned to more than one selector channel.", unitName))
        {
        }

        #endregion

    }

}
