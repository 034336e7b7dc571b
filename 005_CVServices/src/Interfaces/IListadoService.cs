/*
 * Declares operations on the list chosen by a Listado value: fetching it as a DataSet, adding an
 * entry, saving or deleting an entry by id, and checking whether deletion is allowed.
 */
using System.Data;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public interface IListadoService
    {
        DataSet GetListado(Listado type);
        bool Save(Listado type, int id, string value);
        bool Add(Listado type, string value);
        bool Delete(Listado type, int id);
        bool CanBeDeleted(Listado type);
    }
}
