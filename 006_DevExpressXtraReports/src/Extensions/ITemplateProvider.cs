/*
 * Template source keyed by Guid: search results arrive through a GetTemplatesHandler, previews
 * through a callback that passes back the id, and layouts and icons as bytes.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraReports.Extensions {
    public interface ITemplateProvider {
        void GetTemplates(string searchString, GetTemplatesHandler getTemplates);
        byte[] GetTemplateLayout(Guid templateID);
        void GetPreviewImageAsync(Guid templateID, Action<Guid, byte[]> callback);
        byte[] GetIconImage(Guid templateID);
        void SendTemplate(string templateName, string description, byte[] layout, Image preview, Image icon);
    }
}
