/*
 * Routes trace output to the designer's IOutputService. TraceData applies the optional Filter,
 * writes an invariant-culture "EventType: " header, then writes the data text on the same line.
 * Write forwards text unchanged to OutputString, and WriteLine does the same with CRLF appended.
 */
using System.Diagnostics;
using System.Globalization;

namespace DevExpress.XtraReports.Design {
    public class DesignTraceListener : TraceListener {
        readonly IOutputService serv;
        public DesignTraceListener(IOutputService serv, string name)
            : base(name) {
            this.serv = serv;
        }
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, 
            object data) {
            if(Filter == null || Filter.ShouldTrace(eventCache, source, eventType, id, null, null, data, null)) {
                WriteHeader(eventType);
                // When data is null, the header is still written, followed by an empty line.
                string message = string.Empty;
                if(data != null)
                    message = data.ToString();
                WriteLine(message);
            }
        }
        void WriteHeader(TraceEventType eventType) {
            Write(string.Format(CultureInfo.InvariantCulture, "{0}: ", eventType));
        }
        public override void Write(string message) {
            serv.OutputString(message);
        }
        public override void WriteLine(string message) {
            serv.OutputString(message + "\r\n");
        }
    }
}
