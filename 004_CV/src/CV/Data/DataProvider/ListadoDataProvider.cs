/*
 * Reads and maintains the lookup tables of the MiConsultorio database, choosing the table, key
 * column and text column for each kind of list from the Listado value it is given. Every public
 * method opens its own CvSecurity connection, builds one SQL statement from a switch and runs it.
 * Lists come back with the key as ID and the text as DESCRIPCION, and only rows with ISDELETED = 0
 * are listed. Exists reads through GetListado, so it sees only the rows that a list would show.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using CV.Core;
using CV.Data;
using CV.Core.Enums;

namespace CV.Data.DataProvider
{
    public class ListadoDataProvider
    {
        /// <summary>
        /// Holds the shared instance. It stays null until Instance is first read.
        /// </summary>
        private static ListadoDataProvider _instance;

        /// <summary>
        /// Creates the provider on first access and returns that same object on every later read.
        /// </summary>
        public static ListadoDataProvider Instance
        {
            get { return _instance ?? (_instance = new ListadoDataProvider()); }
        }

        /// <summary>
        /// Obtiene el listado segun el tipo
        /// </summary>
        /// <returns>Retorna el listado por tipo</returns>
        public DataSet GetListado(Listado type)
        {
            // Yields an empty string for any Listado value that has no query, and in that case no
            // connection is opened.
            string sql = GetListadoSql(type);
            DataSet ds = new DataSet();
            
            // With no SQL, the returned DataSet holds no tables at all, so callers reading
            // Tables["TABLE"] get null.
            if (!string.IsNullOrEmpty(sql))
            {
                CvSecurity cvSecurity = new CvSecurity();
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

                FbCommand fbCommand = new FbCommand(sql, cvSecurity.Connection) { CommandType = CommandType.Text };

                try
                {
                    var fbDataAdapter = new FbDataAdapter(fbCommand);
                    // Names the filled table "TABLE", which Exists looks up by that exact name.
                    fbDataAdapter.Fill(ds, "TABLE");
                }
                finally
                {
                    // Disconnects in finally, so the connection is closed even if Fill throws.
                    cvSecurity.Disconnect();
                }
            }

            return ds;
        }

        public bool Save(Listado type, int id, string value)
        {
            //Remove characters used in SQL Injection
            value = Functions.RemoveSpecialCharacters(value);

            // Stays empty for any Listado value that no case below handles.
            string sql = string.Empty;

            //identifica el tipo
            switch (type)
            {
                case Listado.CargoConcepto:
                    sql = "UPDATE LK_CARGO_CONCEPTO SET DESCRIPCION = @value WHERE CONCEPTOID = " + id + ";";
                    break;
                case Listado.CargoTipo:
                    sql = "UPDATE LK_CARGO_TIPO SET DESCRIPCION = @value WHERE CARGO_TIPOID = " + id + ";";
                    break;
                case Listado.Parametro:
                    sql = "UPDATE LK_PARAMETRO SET PARAMETRO = @value WHERE PARAMETROID = " + id + ";";
                    break;
                case Listado.FormaPago:
                    sql = "UPDATE LK_FORMA_PAGO SET DESCRIPCION = @value WHERE FORMAPAGOID = " + id + ";";
                    break;
                case Listado.Ciudad:
                    sql = "UPDATE LK_CIUDAD SET DESCRIPCION = @value WHERE CIUDADID = " + id + ";";
                    break;
                case Listado.Estado:
                    sql = "UPDATE LK_ESTADO SET DESCRIPCION = @value WHERE ESTADOID = " + id + ";";
                    break;
                case Listado.Empresa:
                    sql = "UPDATE LK_EMPRESA SET DESCRIPCION = @value WHERE EMPRESAID = " + id + ";";
                    break;
                // Both lists live in LK_LISTADO_GENERAL and are told apart by CATEGORIA, which
                // holds the enum name. For example, ViaAdministracion writes CATEGORIA =
                // 'ViaAdministracion', the same text GetListadoSql filters on.
                case Listado.LugarRemision:
                case Listado.ViaAdministracion:
                    sql = "UPDATE LK_LISTADO_GENERAL SET DESCRIPCION = @value, CATEGORIA ='" + type + "' WHERE LISTADOID = " + id + ";";
                    break;
                case Listado.TiposConsultas:
                    sql = "UPDATE LK_TIPOCONSULTA SET DESCRIPCION = @value WHERE TIPOCONSULTAID = " + id + ";";
                    break;
            }

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var cmd = new FbCommand(sql, cvSecurity.Connection) { CommandType = CommandType.Text };
            // The text is bound as a parameter here, after RemoveSpecialCharacters has already
            // changed it.
            cmd.Parameters.AddWithValue("@value", value);

            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return true;
        }

        /// <summary>
        /// Inserts a new entry whose text is the cleaned value. It does not check for duplicates,
        /// so a caller that wants unique names must call Exists first. Like Save, it returns true
        /// whenever the statement does not throw.
        /// </summary>
        public bool Add(Listado type, string value)
        {
            //Remove characters used in SQL Injection
            value = Functions.RemoveSpecialCharacters(value);

            string sql = string.Empty;

            //identifica el tipo
            switch (type)
            {
                case Listado.CargoConcepto:
                    sql = "INSERT INTO LK_CARGO_CONCEPTO(DESCRIPCION) VALUES (@value);";
                    break;
                case Listado.CargoTipo:
                    sql = "INSERT INTO LK_CARGO_TIPO(DESCRIPCION) VALUES(@value);";
                    break;
                case Listado.Parametro:
                    sql = "INSERT INTO LK_PARAMETRO(PARAMETRO) VALUES(@value);";
                    break;
                case Listado.FormaPago:
                    sql = "INSERT INTO LK_FORMA_PAGO(DESCRIPCION) VALUES(@value);";
                    break;
                case Listado.Ciudad:
                    sql = "INSERT INTO LK_CIUDAD(DESCRIPCION) VALUES(@value);";
                    break;
                case Listado.Estado:
                    sql = "INSERT INTO LK_ESTADO(DESCRIPCION) VALUES(@value);";
                    break;
                case Listado.Empresa:
                    sql = "INSERT INTO LK_EMPRESA(DESCRIPCION) VALUES(@value);";
                    break;
                // Sets CATEGORIA to the enum name so the new row appears only in its own list when
                // GetListado filters by category.
                case Listado.LugarRemision:
                case Listado.ViaAdministracion:
                    sql = "INSERT INTO LK_LISTADO_GENERAL(DESCRIPCION, CATEGORIA) VALUES(@value,'" + type + "');";
                    break;
                case Listado.TiposConsultas:
                    sql = "INSERT INTO LK_TIPOCONSULTA(DESCRIPCION) VALUES(@value);";
                    break;
            }

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var cmd = new FbCommand(sql, cvSecurity.Connection) {CommandType = CommandType.Text};
            cmd.Parameters.AddWithValue("@value", value);

            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return true;
        }

        /// <summary>
        /// Soft-deletes an entry by setting ISDELETED to 1. The row stays in the table, but every
        /// query in GetListadoSql skips it, so it drops out of lists and out of Exists.
        /// </summary>
        public bool Delete(Listado type, int id)
        {
            // CargoConcepto, CargoTipo and FormaPago have no case below, so for them the SQL stays
            // empty.
            string sql = string.Empty;

            switch (type)
            {
                case Listado.Ciudad:
                    sql = "UPDATE LK_CIUDAD SET ISDELETED = 1 WHERE CIUDADID = " + id + ";";
                    break;
                case Listado.Estado:
                    sql = "UPDATE LK_ESTADO SET ISDELETED = 1 WHERE ESTADOID = " + id + ";";
                    break;
                case Listado.Empresa:
                    sql = "UPDATE LK_EMPRESA SET ISDELETED = 1 WHERE EMPRESAID = " + id + ";";
                    break;
                case Listado.Parametro:
                    sql = "UPDATE LK_PARAMETRO SET ISDELETED = 1 WHERE PARAMETROID = " + id + ";";
                    break;
                // Removes the row by LISTADOID alone. The category is not part of the condition,
                // since the id by itself picks the row.
                case Listado.LugarRemision:
                case Listado.ViaAdministracion:
                    sql = "UPDATE LK_LISTADO_GENERAL SET ISDELETED = 1 WHERE LISTADOID = " + id + ";";
                    break;
                case Listado.TiposConsultas:
                    sql = "UPDATE LK_TIPOCONSULTA SET ISDELETED = 1 WHERE TIPOCONSULTAID = " + id + ";";
                    break;
            }

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var cmd = new FbCommand(sql, cvSecurity.Connection) { CommandType = CommandType.Text };

            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return true;
        }

        /// <summary>
        /// Compares only against DESCRIPCION and only for the three types listed in the switch. Any
        /// other type returns false at once, without querying.
        /// </summary>
        public bool Exists (Listado type, string description)
        {
            string columnName;

            switch (type)
            {
                case Listado.LugarRemision:
                case Listado.ViaAdministracion:
                case Listado.TiposConsultas:
                    columnName = "DESCRIPCION";
                    break;
                default:
                    return false;
            }

            // Loads the whole active list and scans it in memory instead of running a filtered
            // query.
            DataTable table = GetListado(type).Tables["TABLE"];

            foreach (DataRow row in table.Rows)
            {
                // Ignores case under the invariant culture, so "oral" matches a stored "ORAL".
                // Surrounding spaces are not trimmed, so "Oral " does not match "Oral".
                if (row[columnName].ToString().Equals(description, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
           
            return false;
        }

        /// <summary>
        /// Builds the SELECT for each list. Each query aliases its key to ID and its text to
        /// DESCRIPCION, so grids and Exists can read every list by the same column names. Parametro
        /// renames PARAMETRO for this. Rows are sorted by text.
        /// </summary>
        private static string GetListadoSql(Listado type)
        {
            var sql = string.Empty;

            switch (type)
            {
                case Listado.CargoConcepto:
                    sql = "SELECT CONCEPTOID AS ID, DESCRIPCION FROM LK_CARGO_CONCEPTO WHERE ISDELETED = 0 ORDER BY DESCRIPCION;";
                    break;
                case Listado.CargoTipo:
                    sql = "SELECT CARGO_TIPOID AS ID, DESCRIPCION FROM LK_CARGO_TIPO WHERE ISDELETED = 0 ORDER BY DESCRIPCION;";
                    break;
                case Listado.Parametro:
                    sql = "SELECT PARAMETROID AS ID, PARAMETRO AS DESCRIPCION FROM LK_PARAMETRO WHERE ISDELETED = 0 ORDER BY PARAMETRO;";
                    break;
                case Listado.FormaPago:
                    sql = "SELECT FORMAPAGOID AS ID, DESCRIPCION FROM LK_FORMA_PAGO WHERE ISDELETED = 0 ORDER BY DESCRIPCION;";
                    break;
                case Listado.Ciudad:
                    sql = "SELECT CIUDADID AS ID, DESCRIPCION FROM LK_CIUDAD WHERE ISDELETED = 0 ORDER BY DESCRIPCION;";
                    break;
                case Listado.Estado:
                    sql = "SELECT ESTADOID AS ID, DESCRIPCION FROM LK_ESTADO WHERE ISDELETED = 0 ORDER BY DESCRIPCION;";
                    break;
                case Listado.Empresa:
                    sql = "SELECT EMPRESAID AS ID, DESCRIPCION FROM LK_EMPRESA WHERE ISDELETED = 0 ORDER BY DESCRIPCION;";
                    break;
                // Uses the enum name as the category filter, matching what Add and Save write into
                // CATEGORIA.
                case Listado.LugarRemision:
                case Listado.ViaAdministracion:
                    sql = "SELECT LISTADOID AS ID, DESCRIPCION FROM LK_LISTADO_GENERAL WHERE ISDELETED = 0 AND CATEGORIA = '" + type + "' ORDER BY DESCRIPCION;";
                    break;
                case Listado.TiposConsultas:
                    sql = "SELECT TIPOCONSULTAID AS ID, DESCRIPCION FROM LK_TIPOCONSULTA WHERE ISDELETED = 0 ORDER BY DESCRIPCION;";
                    break;
            }

            return sql;
        }

        /// <summary>
        /// Tells callers whether the delete action applies to a list. It returns true for the five
        /// types named with true below and false for everything else.
        /// </summary>
        public bool CanBeDeleted(Listado type)
        {
            switch (type)
            {
                case Listado.CargoTipo:
                case Listado.CargoConcepto:
                case Listado.FormaPago:
                    return false;
                case Listado.Parametro:
                case Listado.Ciudad:
                case Listado.Estado:
                case Listado.Empresa:
                case Listado.TiposConsultas:
                    return true;
                // LugarRemision and ViaAdministracion end up here and get false, even though
                // Delete has a statement for them.
                default:
                    return false;
            }
        }
    }
}
