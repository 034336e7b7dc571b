/*
 * Abstract base for Recepcionista services that keeps a linked Usuario record in step with each
 * Recepcionista. Save writes the Usuario first and copies its Id onto the Recepcionista. It then
 * adds or saves the Recepcionista through a new RecepcionistaDataProvider. Remove deletes the
 * Usuario before removing the Recepcionista through ServiceBase.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class IRecepcionistaService : ServiceBase<Recepcionista, RecepcionistaDataProvider>
    {
        private readonly UsuarioService _usuarioService;

        protected IRecepcionistaService()
        {
            _usuarioService = new UsuarioService();
        }
        
        public virtual Recepcionista Save(Recepcionista recepcionista)
        {
            // An Id above 0 loads the stored Usuario. Otherwise a new Usuario carrying that Id is
            // filled in and saved.
            Usuario usuario = new Usuario { Id = recepcionista.Id };
            if (usuario.Id > 0)
            {
                usuario = _usuarioService.Get(recepcionista.Id);
            }
            usuario.Contrasena = recepcionista.Contrasena;
            usuario.IsDeleted = 0;
            usuario.NombreDeUsuario = recepcionista.NombreDeUsuario;
            usuario.Status = recepcionista.Status;
            usuario.UsuarioTipo = recepcionista.UsuarioTipo;
            _usuarioService.Save(usuario);
            // After this line Recepcionista.Id equals Usuario.Id, which is the link Remove relies
            // on to find the Usuario.
            recepcionista.Id = usuario.Id;

            RecepcionistaDataProvider dataProvider = new RecepcionistaDataProvider();
            // Mirrors ServiceBase.Save, but decides whether to add by RecepcionistaId instead of
            // Id, because Id was just set from the Usuario and is not zero for a new
            // Recepcionista.
            if (recepcionista.RecepcionistaId == 0)
            {
                recepcionista = dataProvider.Add(recepcionista);
            }
            return dataProvider.Save(recepcionista);
        }

        public virtual void Remove(Recepcionista recepcionista)
        {
            UsuarioService usuarioService = new UsuarioService();
            Usuario usuario = usuarioService.Get(recepcionista.Id);
            if (usuario != null)
            {
                usuarioService.Remove(usuario);
            }
            // Runs even when no Usuario was found, so a Recepcionista without a Usuario is still
            // removed.
            base.Remove(recepcionista);
        }
    }
}
