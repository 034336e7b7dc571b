using System;

namespace CV.Core.Models
{
    /// <summary>
    /// Open Form Model
    /// </summary>
    public class OpenFormModel {
        /// <summary>
        /// Response: Is form already open
        /// </summary>
        public bool IsFormAlreadyOpen { get; set; }
        /// <summary>
        /// Response: Index of the opened form
        /// </summary>
        public int IndexOfOpenedForm { get; set; }
        }
}
