// Stand-in for the Agilent.B1500.Library assembly of the B1500 program,
// which this project cannot have: only the members that the function assembly calls.
using System;

namespace Agilent.B1500.Library
{

    /// <summary>
    /// Base of the library objects that a function module keeps.
    /// </summary>
    public abstract class FunctionModule
    {
    }

    /// <summary>
    /// Names the code module, data module and profile types of a function module,
    /// for the program that loads the module.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class FunctionModuleAttribute : Attribute
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionModuleAttribute" /> class.
        /// </summary>
        public FunctionModuleAttribute(Type codeModule, Type dataModule, Type profile)
        {
            this.codeModule = codeModule;
            this.dataModule = dataModule;
            this.profile = profile;
        }

        /// <summary>
        /// Gets the type of the code module.
        /// </summary>
        public Type CodeModule
        {
            get { return this.codeModule; }
        }

        /// <summary>
        /// Gets the type of the data module.
        /// </summary>
        public Type DataModule
        {
            get { return this.dataModule; }
        }

        /// <summary>
        /// Gets the type of the profile.
        /// </summary>
        public Type Profile
        {
            get { return this.profile; }
        }

        /// <summary>
        /// Gets or sets whether the module is under modification control.
        /// </summary>
        public bool ModificationControl { get; set; }

        private Type codeModule;
        private Type dataModule;
        private Type profile;

    }

}

namespace Agilent.B1500.Library.ServiceInterface
{

    /// <summary>
    /// Base of the code module of a function assembly.
    /// </summary>
    public class CodeModule
    {
    }

    /// <summary>
    /// Base of the data module of a function assembly.
    /// </summary>
    public class DataModule
    {
    }

    /// <summary>
    /// Profile that is private to a function module.
    /// </summary>
    public class PrivateProfile
    {
    }

    /// <summary>
    /// The exception that is thrown when a setup fails.
    /// </summary>
    public class GenericSetupException : Exception
    {
    }

}
