// Stand-in for the Agilent.B1500.InterOpModels assembly of the B1500 program,
// which this project cannot have: only the members that the function assembly calls.
using System;

namespace Agilent.B1500.InterOpModels
{

    /// <summary>
    /// Base of the objects that are handed across application boundaries by reference.
    /// </summary>
    public class AutoMarshalByRefObject : MarshalByRefObject
    {
    }

}
