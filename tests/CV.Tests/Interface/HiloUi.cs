using System;
using System.Threading;
using System.Windows.Forms;

namespace CV.Tests.Interface
{
    /// <summary>
    /// Runs a UI test on an STA thread of its own. Under Mono, WindowsFormsSynchronizationContext posts
    /// every callback to the first UI thread of the process, so on any later thread a form's
    /// BackgroundWorker never reaches RunWorkerCompleted. While the test runs (tests do not run in
    /// parallel) the thread gets a context that posts to a control of its own instead.
    /// </summary>
    internal static class HiloUi
    {
        public static void Run(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                var autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
                try
                {
                    using (var control = new Control())
                    {
                        control.CreateControl();
                        WindowsFormsSynchronizationContext.AutoInstall = false;
                        SynchronizationContext.SetSynchronizationContext(new Contexto(control));
                        action();
                    }
                }
                catch (Exception ex) { error = ex; }
                finally { WindowsFormsSynchronizationContext.AutoInstall = autoInstall; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        private sealed class Contexto : SynchronizationContext
        {
            private readonly Control _control;
            public Contexto(Control control) { _control = control; }
            public override void Post(SendOrPostCallback d, object state) { _control.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { _control.Invoke(d, state); }
            public override SynchronizationContext CreateCopy() { return this; }
        }
    }
}
