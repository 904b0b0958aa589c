using Ag = Agilent.B1500.Library;
using Intr = Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Prim = Agilent.B1500.Instrumentation.Models.Spa.Primitives;
using GPrim = Agilent.B1500.Instrumentation.Models.Generic.Primitives;
using GIntr = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{
    
    /// <summary>
    /// Represents a class that can contain the library stuff
    /// that should not be contained in the function assembly or 
    /// the other libraries that are used by the libraries to which 
    /// the function assembly references.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>
    /// This class hides the fact that the function assembly 
    /// directly references the model assemblies including 
    /// Agilent.Instrumentation.Models.Spa.Primitives.
    /// </para>
    /// <para>
    /// If a function references a function assembly, then 
    /// the function controls the lifetime of the function assembly.
    /// When the function unloads the function assembly, any work 
    /// that should be done after unloading the function assembly 
    /// can no longer be done in the function assembly. 
    /// Because now the function assembly is not referenced 
    /// by anything. But if a service program finds the function assembly 
    /// is not referenced by anyone, it assumes the necessary work has been 
    /// done and it shouldn't be done anyway. But this assumption doesn't apply 
    /// to the Agilent.Instrumentation.Models.Spa.Primitives if the function assembly 
    /// directly references it; if so the Agilent.Instrumentation.Models.Spa.Primitives 
    /// is still referenced by the service program (because the function assembly 
    /// can't be loaded w/o it). 
    /// </para>
    /// <para>
    /// By hide the fact like this, the service program will know when the 
    /// function assembly should be unloaded; because now unless someone references 
    /// the function assembly, nobody references the Agilent.Instrumentation.Models.Spa.Primitives 
    /// either.
    /// </para>
    /// </remarks>
    public class CodeModule : Ag.ServiceInterface.CodeModule
    {
        
        #region Constructors
 
        /// <summary>
        /// Default constructor Initializes a new instance of the 
        /// <see cref="CodeModule" /> class.
        /// </summary>
        public CodeModule()
        {
        }

        #endregion

    }


}
