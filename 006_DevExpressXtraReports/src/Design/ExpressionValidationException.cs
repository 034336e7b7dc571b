/*
 * Exception for an expression that fails validation. The wrapping constructor takes the inner
 * exception's message as its own and keeps the inner exception.
 */
using System;

namespace DevExpress.XtraReports.Design {
    public class ExpressionValidationException : Exception {
        public ExpressionValidationException(string message) : base(message) {
        }
        public ExpressionValidationException(Exception innerException) : base(innerException.Message, innerException) {
        }
    }
}
