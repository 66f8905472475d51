/*
 * Three-level outcome of a reporting run, numbered implicitly OK 0, Warning 1, Error 2.
 */
namespace VALLAREX.ReportingFramework
{    
    public enum ReportingResultState
    {
        OK,
        Warning,
        Error
    }

}
