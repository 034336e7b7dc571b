/*
 * Publishes an Idle event together with a switch that enables or disables the service.
 */
using System;

namespace DevExpress.XtraReports.Design {
    public interface IIdleService {
        event EventHandler Idle;
        void SetEnabled(bool value);
    }
}
