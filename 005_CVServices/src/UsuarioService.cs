/*
 * User accounts over UsuarioDataProvider. Get(name, password) is the login check: it finds the
 * user by name and verifies the password against the stored hash with CryptoService, returning a
 * new Usuario (Id 0) when either fails. Save turns a password set in Contrasena into a hash and
 * salt before storing, as the 6004 update did for the existing users, so no plain password is
 * written; with Contrasena empty the stored hash is kept.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data.DataProvider;
using CV.Data.Security;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class UsuarioService : IUsuarioService
    {
        private readonly UsuarioDataProvider _usuarioDataProvider;
        private readonly ICryptoService _cryptoService;

        public UsuarioService()
        {
            _usuarioDataProvider = GenericSingleton<UsuarioDataProvider>.GetInstance();
            _cryptoService = new CryptoService();
        }

        /// <summary>
        /// The users of one type.
        /// </summary>
        public IList<Usuario> Get(UsuarioTipo usuarioTipo)
        {
            return _usuarioDataProvider.Get(usuarioTipo);
        }

        /// <summary>
        /// The user with this name when the password matches its stored hash; otherwise a new
        /// Usuario whose Id is 0.
        /// </summary>
        public Usuario Get(string nombreDeUsuario, string contrasena)
        {
            var usuario = _usuarioDataProvider.Get(nombreDeUsuario);
            if (usuario.Id <= 0 || string.IsNullOrEmpty(usuario.PasswordHash))
            {
                return new Usuario();
            }

            return _cryptoService.VerifyHash(contrasena ?? string.Empty, usuario.PasswordHash)
                ? usuario
                : new Usuario();
        }

        public override Usuario Save(Usuario usuario)
        {
            if (!string.IsNullOrEmpty(usuario.Contrasena))
            {
                var hashAndSalt = _cryptoService.GetPasswordHashAndSalt(usuario.Contrasena);
                usuario.PasswordHash = hashAndSalt.PasswordHash;
                usuario.PasswordSalt = hashAndSalt.Salt;
                usuario.Contrasena = string.Empty;
            }

            return base.Save(usuario);
        }

        public override bool UsuarioHasAccessToMedicosExpedientes(int usuarioId, int medicoId)
        {
            return _usuarioDataProvider.UsuarioHasAccessToMedicosExpedientes(usuarioId, medicoId);
        }

        public override void AddUsuarioAcceso(int usuarioId, int medicoId)
        {
            _usuarioDataProvider.AddUsuarioAcceso(usuarioId, medicoId);
        }

        public override bool DeleteUsuarioAcceso(int usuarioId, int medicoId)
        {
            return _usuarioDataProvider.DeleteUsuarioAcceso(usuarioId, medicoId);
        }
    }
}
