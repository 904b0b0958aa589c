#region Using directives

using System;
using System.Collections;
using For = Agilent.B1500.DataModels;

#endregion

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    /// <summary>
    /// Represents a class that generates the datum.
    /// </summary>
    ///
    /// <remarks>
    /// <para>
    /// This class can be used to generate the dummy data.
    /// </para>
    /// </remarks>
    public class NanDataGeneratorSet
    {

        #region Constructors

        /// <summary>
        /// Default constructor Initializes a new instance of the
        /// <see cref="NanDataGeneratorSet" /> class.
        /// </summary>
        public NanDataGeneratorSet()
        {
            this.datumDscrs = new For.DatumDescriptorSet();
            this.generators = new ArrayList();
        }

        /// <summary>
        /// Constructor Initializes a new instance of the
        /// <see cref="NanDataGeneratorSet" /> class by using the 
        /// specified arguments.
        /// </summary>
        ///
        /// <param name="datumDscrs">
        /// Datum descriptors.
        /// </param>
        public NanDataGeneratorSet(For.DatumDescriptorSet datumDscrs)
        {
            Throw.ForNull(datumDscrs);

            this.datumDscrs = datumDscrs;
            this.generators = new ArrayList();

            // Creates one generator per descriptor in the same order, so buffer slot offset + i
            // matches descriptor i.
            for (int i = 0; i < datumDscrs.Count; i++)
            {
                this.generators.Add(new NanDataGenerator(datumDscrs[i]));
            }
        }

        /// <summary>
        /// Constructor Initializes a new instance of the
        /// <see cref="NanDataGeneratorSet" /> class by using the 
        /// specified arguments.
        /// </summary>
        ///
        /// <param name="generators">
        /// Datum generators.
        /// </param>
        public NanDataGeneratorSet(NanDataGenerator[] generators)
        {
            Throw.ForNull(generators);

            this.datumDscrs = new For.DatumDescriptorSet();
            this.generators = new ArrayList();
            
            for (int i = 0; i < generators.Length; i++)
            {
                NanDataGenerator gen = generators[i];
                // Refers to the field created just above. It keeps descriptors and generators
                // parallel, index for index.
                datumDscrs.Add(gen.DatumDscr);
                this.generators.Add(gen);
            }
        }

        #endregion

        /// <summary>
        /// Gets the datum descriptors.
        /// </summary>
        public For.IDatumDescriptorSet DatumDscrs
        {
            get { return this.datumDscrs; }
        }

        /// <summary>
        /// Clones the datum descriptors.
        /// </summary>
        ///
        /// <returns>
        /// Datum descriptors, each array element of which is 
        /// a clone of the corresponding datum descriptor of 
        /// the receiver.
        /// </returns>
        public For.DatumDescriptorSet CloneDatumDscrs()
        {
            return this.datumDscrs.Clone();
        }

        /// <overloads>
        /// Reads the generated data and writes them to the 
        /// specified array.
        /// </overloads>
        /// 
        /// <summary>
        /// Reads the generated data and writes them to the 
        /// specified array.
        /// </summary>
        ///
        /// <param name="buffer">
        /// Buffer to which the generated data are written.
        /// </param>
        /// 
        /// <param name="offset">
        /// Offset from which the data are written to the buffer.
        /// </param>
        ///
        /// <returns>
        /// The number of the generated data, which is assigned to
        /// the buffer; (-1) if the data generation failed for some 
        /// reason.
        /// </returns>
        public int Read(For.IQualifiedDouble[] buffer, int offset)
        {
            // Writes generators.Count entries starting at offset, so the buffer needs at least
            // offset + Count elements. For example, 3 generators at offset 2 fill slots 2 to 4.
            // This overload always returns the generator count.
            for (int i = 0; i < generators.Count; i++)
            {
                NanDataGenerator generator = (NanDataGenerator)generators[i];
                buffer[offset + i] = generator.Generate();
            }
                        
            return this.generators.Count;
        }

        /// <summary>
        /// Reads the generated data and writes them to the
        /// specified array.
        /// </summary>
        /// 
        /// <param name="buffer">
        /// Buffer to which the generated data are written.
        /// </param>
        /// 
        /// <param name="offset">
        /// Offset from which the data are written to the buffer.
        /// </param>
        /// 
        /// <returns>
        /// The number of the generated data, which is assigned to
        /// the buffer; (-1) if the data generation failed for 
        /// some reason.
        /// </returns>
        public int Read(For.IQualifiedDouble[][] buffer, int offset)
        {
            int count = 0;

            // Every row is filled at the same offset. The result is the last row's count, not a
            // total, so 4 rows of 3 generators return 3. An empty outer array returns 0, and a -1
            // from any row stops the loop and is passed up.
            for (int i = 0; i < buffer.Length; i++)
            {
                count = this.Read(buffer[i], offset);

                if (count == (-1))
                    return (-1);
            }

            return count;
        }

        /// <summary>
        /// Datum descriptors.
        /// </summary>
        private For.DatumDescriptorSet datumDscrs;
        
        /// <summary>
        /// Datum generators.
        /// </summary>
        private ArrayList generators;

    }


}
