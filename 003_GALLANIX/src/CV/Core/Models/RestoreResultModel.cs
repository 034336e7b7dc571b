namespace CV.Core.Models
{
    /// <summary>
    /// The Results of the restore
    /// </summary>
    public class RestoreResultModel {

        /// <summary>
        /// Result: Was Successful or not?
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// Descriptive Message
        /// </summary>
        public string Message { get; set; }

        }
}
