/*
 * Builds a Log from the category enum's integer value, the user id and the note text, then stores
 * it through the inherited Save.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Data.DataSets;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class LogService : ILogService
    {
        public void Log(LogCategoria.CategoriaEnum categoria, int usuarioId, string notes)
        {
            var log = new Log
            {
                UsuarioId = usuarioId,
                Descripcion = notes,
                LogCatId = (int) categoria
            };
            Save(log);
        }

    }

}
