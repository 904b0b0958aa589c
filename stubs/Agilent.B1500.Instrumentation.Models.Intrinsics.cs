// Stand-in for the Generic and Spa Intrinsics assemblies of the B1500 program,
// which this project cannot have: only the members that the function assembly calls.
using System;

namespace Agilent.B1500.Instrumentation.Models.Generic.Intrinsics
{

    /// <summary>
    /// Represents a parameter of an ASCII command that is sent as an integer code.
    /// </summary>
    public class MbrIntegralAsciiCommandParameter : Agilent.B1500.InterOpModels.AutoMarshalByRefObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="MbrIntegralAsciiCommandParameter" /> class.
        /// </summary>
        protected MbrIntegralAsciiCommandParameter(int code)
        {
            this.code = code;
        }

        /// <summary>
        /// Gets the integral code.
        /// </summary>
        public int Code
        {
            get { return this.code; }
        }

        private int code;

    }

}

namespace Agilent.B1500.Instrumentation.Models.Spa.Intrinsics
{

    /// <summary>
    /// Represents a channel of the SMU/PGU selector; one instance a channel.
    /// </summary>
    public class SelectorChannel : Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.MbrIntegralAsciiCommandParameter
    {

        /// <summary>
        /// No channel.
        /// </summary>
        public static readonly SelectorChannel Null = new SelectorChannel(0);

        private static readonly SelectorChannel[] channels =
        {
            new SelectorChannel(1), new SelectorChannel(2), new SelectorChannel(3), new SelectorChannel(4)
        };

        private SelectorChannel(int code)
            : base(code)
        {
        }

        /// <summary>
        /// Gets the channel number; 0 for no channel.
        /// </summary>
        public int ChannelNumber
        {
            get { return this.Code; }
        }

        /// <summary>
        /// Gets the channels of the selector.
        /// </summary>
        public static SelectorChannel[] Enumerate()
        {
            return (SelectorChannel[])channels.Clone();
        }

        /// <summary>
        /// Gets the channel of the specified code.
        /// </summary>
        public static SelectorChannel Decode(int code)
        {
            if (code == Null.Code)
                return Null;

            if (code < 1 || code > channels.Length)
                throw new ArgumentOutOfRangeException("code");

            return channels[code - 1];
        }

    }

}
