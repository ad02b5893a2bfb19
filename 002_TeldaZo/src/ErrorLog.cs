/*
 * Carries the fields of one error record that ErrorLogger writes as a table row.
 */
namespace TeldaZo
{
    public class ErrorLog
    {
        public string ErrorCode { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
        public string Source { get; set; }
        public string TargetSite { get; set; }
    }

}
