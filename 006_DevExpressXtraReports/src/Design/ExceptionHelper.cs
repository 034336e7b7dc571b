/*
 * Treats an exception as critical when it is one of six runtime failure types; because the tests
 * use "is", subclasses count too, and every other exception returns false.
 */
using System;
namespace DevExpress.XtraReports.Design {
    public static class ExceptionHelper {
        public static bool IsCriticalException(Exception ex) {
            return ex is NullReferenceException
                || ex is StackOverflowException
                || ex is OutOfMemoryException
                || ex is System.Threading.ThreadAbortException
                || ex is IndexOutOfRangeException
                || ex is AccessViolationException;
        }
    }
}
