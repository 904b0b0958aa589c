#region Using directives

using System;
using For = Agilent.B1500.DataModels;

#endregion

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    /// <summary>
    /// Represents a class that generates the datum by the 
    /// specified datum descriptor.
    /// </summary>
    ///
    /// <remarks>
    /// <para>
    /// This class can be used to generate the dummy data.
    /// </para>
    /// </remarks>
    public class NanDataGenerator
    {

        #region Constructors

        /// <summary>
        /// Constructor Initializes a new instance of the
        /// <see cref="NanDataGenerator" /> class by using 
        /// the specified arguments.
        /// </summary>
        ///
        /// <param name="datumDscr">
        /// Datum descriptor.
        /// </param>
        public NanDataGenerator(For.DatumDescriptor datumDscr)
        {
            Throw.ForNull(datumDscr);

            this.datumDscr = datumDscr;
        }

        #endregion

        /// <summary>
        /// Gets the datum descriptor.
        /// </summary>
        public For.DatumDescriptor DatumDscr
        {
            get { return this.datumDscr; }
        }

        /// <summary>
        /// Generates the datum.
        /// </summary>
        /// 
        /// <returns>
        /// Datum.
        /// </returns>
        public For.IQualifiedDouble Generate()
        {
            return new For.QualifiedDouble(Double.NaN);
        }

        private For.DatumDescriptor datumDscr;

    }


}
