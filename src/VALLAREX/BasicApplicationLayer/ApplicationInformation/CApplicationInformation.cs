using System.Diagnostics;

namespace VALLAREX.BasicApplicationLayer.ApplicationInformation
{
    /// <summary>
    /// Information about the running application.
    /// </summary>
    public class CApplicationInformation
    {
        /// <summary>Id of the process of this application.</summary>
        public int ApplicationCurrentProcessID
        {
            get
            {
                using (Process process = Process.GetCurrentProcess())
                {
                    return process.Id;
                }
            }
        }
    }
}
