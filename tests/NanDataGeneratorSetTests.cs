/*
 * Checks that NanDataGeneratorSet writes one NaN value for each datum descriptor it was built from
 * and returns that count, for both flat and jagged buffers.
 */
using System;
using Xunit;
using For = Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions.Tests
{

    public class NanDataGeneratorSetTests
    {

        private static NanDataGeneratorSet MakeSet()
        {
            For.DatumDescriptorSet dscrs = new For.DatumDescriptorSet();
            dscrs.Add(new For.DatumDescriptor("Id"));
            dscrs.Add(new For.DatumDescriptor("Vd"));
            return new NanDataGeneratorSet(dscrs);
        }

        [Fact]
        public void ReadWritesNanFromTheOffsetAndReturnsTheCount()
        {
            For.IQualifiedDouble[] buffer = new For.IQualifiedDouble[4];

            // With two descriptors and offset 1, only slots 1 and 2 are filled and 2 is returned;
            // slots 0 and 3 stay null.
            Assert.Equal(2, MakeSet().Read(buffer, 1));

            Assert.Null(buffer[0]);
            Assert.True(Double.IsNaN(buffer[1].Value));
            Assert.True(Double.IsNaN(buffer[2].Value));
            Assert.Null(buffer[3]);
        }

        [Fact]
        public void TwoDimensionalReadFillsEveryRow()
        {
            For.IQualifiedDouble[][] buffer = { new For.IQualifiedDouble[2], new For.IQualifiedDouble[2], new For.IQualifiedDouble[2] };

            // Each of the three rows gets two NaN values, yet the return is still 2, the
            // descriptor count, not rows × count.
            Assert.Equal(2, MakeSet().Read(buffer, 0));

            foreach (For.IQualifiedDouble[] row in buffer)
                Assert.All(row, (datum) => Assert.True(Double.IsNaN(datum.Value)));
        }

    }

}
