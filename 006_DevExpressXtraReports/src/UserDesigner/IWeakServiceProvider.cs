/*
 * A service provider whose inner ServiceProvider property can be set.
 */
using System;

namespace DevExpress.XtraReports.UserDesigner {
    interface IWeakServiceProvider : IServiceProvider {
        IServiceProvider ServiceProvider { get; set; }
    }
}
