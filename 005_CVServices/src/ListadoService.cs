/*
 * Edits generic lookup lists, with the Listado value choosing the list. It reads a list as a
 * DataSet, adds entries by value, renames them by id, deletes by id and asks whether that whole
 * list allows deletion, all through one ListadoDataProvider made in the constructor.
 */
using System.Data;
using CV.Core.Enums;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class ListadoService : IListadoService
    {
        private readonly ListadoDataProvider _listadoDataProvider;


        public ListadoService()
        {
            _listadoDataProvider = new ListadoDataProvider();
        }

        public DataSet GetListado(Listado type)
        {
            return _listadoDataProvider.GetListado(type);
        }


        public bool Save(Listado type, int id, string value)
        {
            return _listadoDataProvider.Save(type, id, value);
        }


        public bool Add(Listado type, string value)
        {
            return _listadoDataProvider.Add(type, value);
        }


        public bool Delete(Listado type, int id)
        {
            return _listadoDataProvider.Delete(type, id);
        }


        public bool CanBeDeleted(Listado type)
        {
            return _listadoDataProvider.CanBeDeleted(type);
        }
    }
}
