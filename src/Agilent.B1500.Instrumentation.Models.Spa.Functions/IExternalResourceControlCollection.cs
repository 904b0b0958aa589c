namespace Agilent.B1500.Instrumentation.Models.Spa.Functions
{

    /// <summary>
    /// Represents a set of external resource controls that 
    /// is controlled as one external resource control.
    /// </summary>
    public interface IExternalResourceControlCollection : ServiceInterface.IExternalResourceControl
    {
    }

}
