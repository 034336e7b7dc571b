/*
 * Builds fixed dropdown lists for a patient's housing fields in code rather than from the
 * database, returning a fresh list on every call.
 */
using System.Collections.Generic;
using CV.Data;

namespace CV.Services
{
    public class PacienteDropdownService
    {
        public IList<ListadoDropDown> GetVivienda()
        {
            // Ids run from 1 upward and id 1 carries an empty label as the blank choice, so real
            // options start at 2, for example 3 for "Casa".
            var list = new List<ListadoDropDown>
            { 
               new ListadoDropDown(1, ""),
               new ListadoDropDown(2, "Apartamento"),
               new ListadoDropDown(3, "Casa"),
               new ListadoDropDown(4, "Compartida"),
               new ListadoDropDown(5, "Habitación"),
               new ListadoDropDown(6, "Quinta"),
               new ListadoDropDown(7, "Rancho"),
               new ListadoDropDown(8, "Otra")
            };

            return list;
        }

        public IList<ListadoDropDown> GetViviendaTipo()
        {
            var list = new List<ListadoDropDown>
            { 
               new ListadoDropDown(1, ""),
               new ListadoDropDown(2, "Alquilada"),
               new ListadoDropDown(3, "Propia"),
               new ListadoDropDown(4, "Otra")
            };

            return list;
        }
    }
}
