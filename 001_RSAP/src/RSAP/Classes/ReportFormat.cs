/*
 * Report output formats: a directory, an email, or a viewable report.
 */
namespace RSAP.Classes
{
    public enum ReportFormat 
    {
        Directory, Email, Viewable
    }
}
