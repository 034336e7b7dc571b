/*
 * Upgrade step that moves users whose password is still kept in CONTRASENA to a hash and salt.
 * Execute selects the TBL_USUARIO rows with an empty hash and a non-empty CONTRASENA and maps each
 * one through the inherited Get(row). SecurePassword then stores the hash and salt from
 * CryptoService and saves each user through the inherited Save. Users already hashed are skipped,
 * so running the step again changes nothing.
 */
using CV.Data.DataProvider;
using CV.Data.Security;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CV.Core.Entities;
using static System.String;

namespace CV.Data.Updates
{
    public class Update6004 : UsuarioDataProvider
    {
        private readonly ICryptoService _cryptoService;

        public Update6004()
        {
            _cryptoService = new CryptoService();
        }

        public void Execute()
        {
            var dataresult = GetDataSet("SELECT * FROM TBL_USUARIO WHERE (PASSWORDHASH IS NULL OR PASSWORDHASH = '') AND (CONTRASENA IS NOT NULL AND CONTRASENA <> '');");
            var listresult = new List<Usuario>();

            if (dataresult.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataresult.Tables[0].Rows)
                {
                    var record = Get(row);
                    listresult.Add(record);
                }
            }

            SecurePassword(listresult);
        }

        private void SecurePassword(IList<Usuario> usuarios)
        {
            if (!usuarios.Any()) return;

            foreach (var user in usuarios)
            {
                if (IsNullOrEmpty(user.PasswordHash))
                {
                    var hashSaltModel = _cryptoService.GetPasswordHashAndSalt(user.Contrasena);
                    // Clearing CONTRASENA keeps the old value out of the saved row and keeps this
                    // user out of the next run's query.
                    user.Contrasena = string.Empty;
                    user.PasswordHash = hashSaltModel.PasswordHash;
                    user.PasswordSalt = hashSaltModel.Salt;
                    Save(user);
                }
            }
        }
    }
}
