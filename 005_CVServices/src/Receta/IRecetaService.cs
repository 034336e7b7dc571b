/*
 * Declares building a RecetaModel from a Consulta, a Usuario and a terapeutica string.
 */
using CV.Core.Entities;
using CV.Services.Receta.Models;

namespace CV.Services.Receta
{
    public interface IRecetaService
    {
        RecetaModel Get(Consulta consulta, Usuario usuario, string terapeutica);
    }
}
