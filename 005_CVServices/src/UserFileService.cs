/*
 * Handles a patient's attached files: fetching a stored file and a patient's file list through one
 * UserFileDataProvider, and deciding which extensions are accepted. The extension check compares
 * against a fixed list that is rebuilt on every call, and the type labels are a separate fixed
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CV.Core.Entities;
using CV.Core.Services;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class UserFileService : IUserFileService
    {
        private readonly UserFileDataProvider _userFileDataProvider;

        public UserFileService()
        {
            _userFileDataProvider = new UserFileDataProvider();
        }

        #region Expose Methods

        public override string GetFile(int id)
        {
            return _userFileDataProvider.GetFile(id);
        }

        public override bool UserFileHasValidFormat(string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return false;
            }

            // Lower-casing makes the check case-insensitive, but the dot must be included: ".PDF"
            // becomes ".pdf" and passes, while "pdf" fails.
            string finalExtension = extension.ToLower();

            return GetValidExtensions().Contains(finalExtension);
        }

        /// <summary>
        /// A new list is built per call, so a caller that changes the returned list does not affect
        /// later checks.
        /// </summary>
        public override List<string> GetValidExtensions()
        {
            var list = new List<string>
            {
                ".doc",
                ".docx",
                ".xls",
                ".xlsx",
                ".txt",
                ".pdf",
                ".rtf",
                ".png",
                ".gif",
                ".jpeg",
                ".jpg",
                ".bmp"
            };


            return list;
        }

        public override List<string> GetValidTypes()
        {
            var list = new List<string>
            {
                "Todos",
                "Excel",
                "Otros",
                "Pdf",
                "RTF",
                "Texto",
                "Word",
                "Imagenes"
            };

            return list;
        }

        public override IList<UserFile> GetByPacienteId(int pacienteId)
        {
            return _userFileDataProvider.GetByPacienteId(pacienteId);
        }

        #endregion
    }
}
