/*
 * Serves a patient's illness data and the fixed choices for illness forms. Lookups by patient or
 * consultation go to one EnfermedadDataProvider held in _enfermedadService. The severity, illness
 * status and allergy type dropdowns are built in memory as DataSets holding one table named
 * "TABLE", with an id column and a description column.
 */
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class EnfermedadService : IEnfermedadService
    {
        readonly EnfermedadDataProvider _enfermedadService;

        public EnfermedadService()
        {
            _enfermedadService = new EnfermedadDataProvider();
        }

        #region Get

        /// <summary>
        /// By patient the provider returns a single Enfermedad; by consultation it returns a list.
        /// </summary>
        public override Enfermedad GetByPacienteId(int pacienteId)
        {
            return _enfermedadService.GetByPacienteId(pacienteId);
        }

        public override IList<Enfermedad> GetByConsultaId(int consultaId)
        {
            return _enfermedadService.GetByConsultaId(consultaId);
        }

        #endregion


        #region Dropdowns

        public override DataSet GetSeveridadDropDown()
        {
            // Each dropdown follows the same pattern: all rows are created empty, then cells are
            // filled by row index, first the id column and then the description column, with
            // identical text in both. Row 0 holds empty strings as the blank choice, so severity
            // yields four rows: "", "Leve", "Moderado" and "Severo".
            var dataSet = new DataSet();
            var dataTable = new DataTable("TABLE");

            dataTable.Columns.Add(new DataColumn("SEVERIDADID", typeof(string)));
            dataTable.Columns.Add(new DataColumn("SEVERIDAD", typeof(string)));

            // The number of NewRow calls must reach the highest index filled below; adding an
            // option without adding a row makes Rows[n] throw IndexOutOfRangeException.
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());

            // Row Id
            dataTable.Rows[0][0] = "";
            dataTable.Rows[1][0] = "Leve";
            dataTable.Rows[2][0] = "Moderado";
            dataTable.Rows[3][0] = "Severo";

            // Row Description
            dataTable.Rows[0][1] = "";
            dataTable.Rows[1][1] = "Leve";
            dataTable.Rows[2][1] = "Moderado";
            dataTable.Rows[3][1] = "Severo";

            dataSet.Tables.Add(dataTable);

            return dataSet;
        }

        public override DataSet GetEstadoDeLaEnfermedadDropDown()
        {
            var dataSet = new DataSet();
            var dataTable = new DataTable("TABLE");

            // Status options use ESTADOID and ESTADO as column names, giving eight rows: the first
            // blank and the rest in alphabetical order from "Agravamiento" to "Status quo".
            dataTable.Columns.Add(new DataColumn("ESTADOID", typeof(string)));
            dataTable.Columns.Add(new DataColumn("ESTADO", typeof(string)));

            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());

            // Row Id
            dataTable.Rows[0][0] = "";
            dataTable.Rows[1][0] = "Agravamiento";
            dataTable.Rows[2][0] = "Agudo";
            dataTable.Rows[3][0] = "Crónico";
            dataTable.Rows[4][0] = "Curado";
            dataTable.Rows[5][0] = "Mejorando";
            dataTable.Rows[6][0] = "Recaída";
            dataTable.Rows[7][0] = "Status quo";

            // Row Description
            dataTable.Rows[0][1] = "";
            dataTable.Rows[1][1] = "Agravamiento";
            dataTable.Rows[2][1] = "Agudo";
            dataTable.Rows[3][1] = "Crónico";
            dataTable.Rows[4][1] = "Curado";
            dataTable.Rows[5][1] = "Mejorando";
            dataTable.Rows[6][1] = "Recaída";
            dataTable.Rows[7][1] = "Status quo";

            dataSet.Tables.Add(dataTable);

            return dataSet;
        }

        public override DataSet GetTipoDeAlergiaDropDown()
        {
            var dataSet = new DataSet();
            var dataTable = new DataTable("TABLE");

            // Allergy types use ALERGIAID and ALERGIA, giving five rows with the first blank. The
            // id is the same text as the label, so changing an option's wording also changes its
            // id.
            dataTable.Columns.Add(new DataColumn("ALERGIAID", typeof(string)));
            dataTable.Columns.Add(new DataColumn("ALERGIA", typeof(string)));

            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());
            dataTable.Rows.Add(dataTable.NewRow());

            // Row Id
            dataTable.Rows[0][0] = "";
            dataTable.Rows[1][0] = "Alergia a medicamento";
            dataTable.Rows[2][0] = "Alergia a alimentos";
            dataTable.Rows[3][0] = "Alergias varias";
            dataTable.Rows[4][0] = "Contraindicaciones varias";

            // Row Description
            dataTable.Rows[0][1] = "";
            dataTable.Rows[1][1] = "Alergia a medicamento";
            dataTable.Rows[2][1] = "Alergia a alimentos";
            dataTable.Rows[3][1] = "Alergias varias";
            dataTable.Rows[4][1] = "Contraindicaciones varias";

            dataSet.Tables.Add(dataTable);

            return dataSet;
        }

        #endregion

    }
}
