/*
 * Packs a template's name, description, author, layout and images into an archive byte array, and
 * reads a Template back from a stream.
 */
using System;
using System.Drawing;
using System.IO;
using DevExpress.XtraReports.Templates;

namespace DevExpress.XtraReports.Native.Templates {
    public interface ITemplateArchiveManager {
        byte[] CreateArchive(string templateName, string description, string author, byte[] layout, Image preview, Image icon);
        [Obsolete("Use the DevExpress.XtraReports.Template.CreateTemplateFromArchive method instead")]
        Template GetTemplatesFromArchive(Stream stream);
    }
}
