/*
 * Gives BeforeOutput handlers a suggested file name and starting folder; a handler sets
 * OutputPath, and leaving it empty cancels the save.
 */
using System;

namespace CV.Services.Reports
{
    public class BeforeOutputEventArgs : EventArgs
    {
        public string OutputPath { get; set; }
        public string FileName { get; set; }
        public string InitialDirectory { get; set; }
    }
}
