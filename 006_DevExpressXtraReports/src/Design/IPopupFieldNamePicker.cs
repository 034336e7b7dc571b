/*
 * Popup field picker: Start opens it inside a container control for a data source, data member and
 * current value. EndFieldNamePicker closes it and returns a field name as a string.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
    public interface IPopupFieldNamePicker : IDisposable {
        bool IsDisposed { get; }
        int Width { get; set; }
        void Start(IServiceProvider provider, Object dataSource, string dataMember, 
                                              Object value, Control containerControl);
        string EndFieldNamePicker();
    }
}
