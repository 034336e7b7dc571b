/*
 * Carries the written CSV file's full path and its folder to AfterOutput handlers.
 */
using System;

namespace CV.Services.Reports
{
    public class AfterOutputEventArgs : EventArgs
    {
        public string OutputFile { get; set; }
        public string OutputPath { get; set; }
    }
}
