/*
 * Exception type whose only constructor passes its message to the base Exception.
 */
using System;

namespace CV.Data.Exceptions
{
    class CvGeneralException : Exception
    {
        public CvGeneralException(string message)
            : base(message)
        {
        }
    } 
}
