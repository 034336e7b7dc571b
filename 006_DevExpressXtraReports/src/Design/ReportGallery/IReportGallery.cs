/*
 * The gallery service lists items, gets or sets the selection by id, and runs callbacks on the
 * Gallery; the controller adds SaveState and a ServiceResolve event.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.ReportGallery;

namespace DevExpress.XtraReports.Design.ReportGallery {
    public interface IReportGalleryController : IReportGalleryService {
        event ServiceResolveEventHandler ServiceResolve;

        void SaveState();
    }

    public interface IReportGalleryService {
        GalleryItem GetSelectedItem();
        void SetSelectedItem(string id);
        IList<GalleryItem> GetGalleryItems();
        void RenameGalleryItem(Action<Gallery> afterRename);
        void ChangeGallery(Action<Gallery> action);
    }
}
