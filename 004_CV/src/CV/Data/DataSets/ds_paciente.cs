/*
 * A typed DataSet with a single table, dt_paciente_search. The constructor creates that table and
 * registers it in Tables, and the dt_paciente_search property returns that same instance, so rows
 * filled by table name are the rows read through the property. The table's constructor defines
 * nineteen columns and keeps a DataColumn reference for each one except NOMBREAPELLIDOS and
 * MEDICO.
 */
using System;
using System.Data;

namespace CV.Data.DataSets
{
    /// <summary>
    /// Patient search list: PacienteDataProvider.GetSearchList fills dt_paciente_search,
    /// FrmSearch binds it and names its columns through the XxxColumn properties.
    /// </summary>
    public class ds_paciente : DataSet
    {
        /// <summary>
        /// The field is set once in the constructor and never replaced, so the property and
        /// Tables["dt_paciente_search"] refer to the same table.
        /// </summary>
        private readonly dt_paciente_searchDataTable _dtPacienteSearch;

        public ds_paciente()
        {
            DataSetName = "ds_paciente";
            _dtPacienteSearch = new dt_paciente_searchDataTable();
            // Because the table is registered under its name, a Fill given the name
            // dt_paciente_search finds this typed table and does not create a plain one.
            Tables.Add(_dtPacienteSearch);
        }

        public dt_paciente_searchDataTable dt_paciente_search
        {
            get { return _dtPacienteSearch; }
        }

        /// <summary>
        /// Columns in the order of the SELECT in GetSearchList, so the grid shows them in that order.
        /// </summary>
        public class dt_paciente_searchDataTable : DataTable
        {
            /// <summary>
            /// The base constructor sets TableName to dt_paciente_search, the name by which Tables
            /// and Fill find the table.
            /// </summary>
            public dt_paciente_searchDataTable()
                : base("dt_paciente_search")
            {
                PACIENTEIDColumn = Columns.Add("PACIENTEID", typeof(int));
                MEDICOIDColumn = Columns.Add("MEDICOID", typeof(int));
                EXPEDIENTENOColumn = Columns.Add("EXPEDIENTENO", typeof(string));
                TITULOColumn = Columns.Add("TITULO", typeof(string));
                NOMBREColumn = Columns.Add("NOMBRE", typeof(string));
                SEGUNDONOMBREColumn = Columns.Add("SEGUNDONOMBRE", typeof(string));
                APELLIDOColumn = Columns.Add("APELLIDO", typeof(string));
                SEGUNDOAPELLIDOColumn = Columns.Add("SEGUNDOAPELLIDO", typeof(string));
                // NOMBREAPELLIDOS has no column property and can be reached only by its name.
                Columns.Add("NOMBREAPELLIDOS", typeof(string));
                TELEFONOCASAColumn = Columns.Add("TELEFONOCASA", typeof(string));
                TELEFONOOFICINAColumn = Columns.Add("TELEFONOOFICINA", typeof(string));
                EMAILColumn = Columns.Add("EMAIL", typeof(string));
                STATUSColumn = Columns.Add("STATUS", typeof(string));
                FOTOARCHIVOColumn = Columns.Add("FOTOARCHIVO", typeof(string));
                // The date columns are typed DateTime and ISDELETED is typed short, so filled
                // values must convert to those types; a NULL is stored as DBNull.
                FECHADENACIMIENTOColumn = Columns.Add("FECHADENACIMIENTO", typeof(DateTime));
                FECHADECREACIONColumn = Columns.Add("FECHADECREACION", typeof(DateTime));
                ISDELETEDColumn = Columns.Add("ISDELETED", typeof(short));
                // MEDICO, like NOMBREAPELLIDOS, can be reached only by its name.
                Columns.Add("MEDICO", typeof(string));
                SEGUROSOCIALColumn = Columns.Add("SEGUROSOCIAL", typeof(string));
            }

            /// <summary>
            /// The setters are private and run only in the constructor, so each property keeps
            /// pointing at the column it was created with.
            /// </summary>
            public DataColumn PACIENTEIDColumn { get; private set; }
            public DataColumn MEDICOIDColumn { get; private set; }
            public DataColumn EXPEDIENTENOColumn { get; private set; }
            public DataColumn TITULOColumn { get; private set; }
            public DataColumn NOMBREColumn { get; private set; }
            public DataColumn SEGUNDONOMBREColumn { get; private set; }
            public DataColumn APELLIDOColumn { get; private set; }
            public DataColumn SEGUNDOAPELLIDOColumn { get; private set; }
            public DataColumn TELEFONOCASAColumn { get; private set; }
            public DataColumn TELEFONOOFICINAColumn { get; private set; }
            public DataColumn EMAILColumn { get; private set; }
            public DataColumn STATUSColumn { get; private set; }
            public DataColumn FOTOARCHIVOColumn { get; private set; }
            public DataColumn FECHADENACIMIENTOColumn { get; private set; }
            public DataColumn FECHADECREACIONColumn { get; private set; }
            public DataColumn ISDELETEDColumn { get; private set; }
            public DataColumn SEGUROSOCIALColumn { get; private set; }
        }
    }
}
