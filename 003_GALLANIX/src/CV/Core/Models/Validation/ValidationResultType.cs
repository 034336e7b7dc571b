namespace CV.Core.Models.Validation
{
    /// <summary>
    /// Validation Result Type
    /// </summary>
    /// Messages: 
    /// 1) Warning  = display message but let him move on
    /// 2) Error = (not allowed)
    public enum ValidationResultType
    {
        /// <summary>
        /// Warning = display message but let him move on
        /// </summary>
        Warning,

        /// <summary>
        /// Error = (not allowed)
        /// </summary>
        Error
    }
}
