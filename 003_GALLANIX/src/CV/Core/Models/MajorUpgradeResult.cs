/*
 * Outcome of an upgrade transfer. The constructor creates ErrorLog, so messages can be appended
 * without a null check.
 */
using System.Text;

namespace CV.Core.Models
{
    public class MajorUpgradeResult
    {
        public MajorUpgradeResult() {
            ErrorLog = new StringBuilder();
        }
        public bool SuccessfullyTransferAllFiles { get; set; }
        public StringBuilder ErrorLog { get; set; }
        public bool IsPreviousVersionInstalled { get; set; }
    }
}
