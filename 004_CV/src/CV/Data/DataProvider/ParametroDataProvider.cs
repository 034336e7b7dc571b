/*
 * Maps rows of the lookup table LK_PARAMETRO to Parametro objects and back, using the same
 * create-then-update pattern as the other providers. Add takes a 16-bit id from a generator and
 * inserts the id and name. Save updates the name, CV3_PARAMETROID and the deleted flag, and Remove
 * soft-deletes through Save. Names pass through Functions.RemoveSpecialCharacters before every
 * write. GetByCv3ParametroId searches in memory over the result of Get().
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    public class ParametroDataProvider : BaseDataProvider<Parametro>
    {
        #region Private             

        /// <summary>
        /// Convert.ToInt16 accepts any numeric column type but throws OverflowException for values
        /// outside -32768..32767. FECHADECREACION falls back to Functions.DefaultDate whenever
        /// conversion fails, null included.
        /// </summary>
        public override Parametro Get(DataRow row)
        {
            var parametro = new Parametro
            {
                ParametroId = Convert.ToInt16(row["PARAMETROID"]),
                Nombre = row["PARAMETRO"].ToString()
            };

            try
            {
                parametro.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                parametro.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                parametro.IsDeleted = Convert.ToInt16(row["ISDELETED"]);
            }

            if (!Convert.IsDBNull(row["CV3_PARAMETROID"]))
            {
                parametro.Cv3ParametroId = Convert.ToInt16(row["CV3_PARAMETROID"]);
            }

            return parametro;
        }

        public override Parametro Get(int id)
        {
            // Returns a new Parametro with ParametroId 0, not null, when no non-deleted row
            // matches.
            var sqlString = $"SELECT FIRST 1 * FROM LK_PARAMETRO WHERE PARAMETROID = {id} AND ISDELETED = 0;";
            var dataSet = GetDataSet(sqlString);
            var parametro = new Parametro();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                parametro = Get(dataSet.Tables[0].Rows[0]);
            }

            return parametro;
        }

        public override IList<Parametro> Get()
        {
            var dataSet = GetDataSet("SELECT * FROM LK_PARAMETRO WHERE ISDELETED = 0;");
            var parametros = new List<Parametro>();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    var parametro = Get(row);
                    parametros.Add(parametro);
                }
            }

            return parametros;
        }

        public override Parametro Save(Parametro parametro)
        {
            // ParametroId 0 means the row was never added, so nothing is written and the object
            // comes back unchanged.
            if (parametro.ParametroId == 0) { return parametro; }

            var sqlString = @"UPDATE    LK_PARAMETRO 
                 SET        PARAMETRO           = @PARAMETRO,
                            CV3_PARAMETROID     = @CV3_PARAMETROID,                            
                            ISDELETED           = @ISDELETED
                WHERE       PARAMETROID         = @PARAMETROID;";

            var sanatizedNombre = Functions.RemoveSpecialCharacters(parametro.Nombre);

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var fbTransaction = cvSecurity.Connection.BeginTransaction();
            var cmd = new FbCommand(sqlString, cvSecurity.Connection, fbTransaction) { CommandType = CommandType.Text };
            // The cast to object lets ?? pick an empty string when the sanitized name is null, so
            // the column receives "" rather than NULL.
            cmd.Parameters.Add(new FbParameter("@PARAMETRO", (object)sanatizedNombre ?? string.Empty));
            cmd.Parameters.Add(new FbParameter("@CV3_PARAMETROID", parametro.Cv3ParametroId));
            cmd.Parameters.Add(new FbParameter("@ISDELETED", parametro.IsDeleted));
            cmd.Parameters.Add(new FbParameter("@PARAMETROID", parametro.ParametroId));

            try
            {
                cmd.ExecuteNonQuery();
                fbTransaction.Commit();
                fbTransaction.Dispose();
            }
            finally
            {
                // When ExecuteNonQuery throws, Commit is skipped and this disposes the uncommitted
                // transaction before the connection closes.
                fbTransaction.Dispose();
                cvSecurity.Disconnect();
            }

            return parametro;
        }

        public override void Remove(Parametro parametro)
        {
            parametro.IsDeleted = 1;
            Save(parametro);
        }

        public override Parametro Add(Parametro parametro)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var cmd = new FbCommand("SELECT GEN_ID(LK_PARAMETRO_PARAMETROID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = CommandType.Text
            };

            try
            {
                var dataReader = cmd.ExecuteReader();

                if (dataReader.Read())
                {
                    // If the generator passes 32767, Convert.ToInt16 throws OverflowException
                    // after the generator has already advanced, and no row is inserted.
                    var id = Convert.ToInt16(dataReader["ID"]);
                    dataReader.Close();
                    var sqlString = @"INSERT INTO LK_PARAMETRO (PARAMETROID, PARAMETRO) VALUES (@PARAMETROID, @PARAMETRO);";
                    var sanitarizedParametro = Functions.RemoveSpecialCharacters(parametro.Nombre);
                    var fbTransaction = cvSecurity.Connection.BeginTransaction();
                    cmd = new FbCommand(sqlString, cvSecurity.Connection, fbTransaction) { CommandType = CommandType.Text };
                    cmd.Parameters.Add(new FbParameter("@PARAMETROID", id));
                    cmd.Parameters.Add(new FbParameter("@PARAMETRO", (object)sanitarizedParametro ?? string.Empty));

                    cmd.ExecuteNonQuery();
                    fbTransaction.Commit();
                    fbTransaction.Dispose();
                    // Set only after a successful commit; if the generator query returns no row,
                    // ParametroId keeps its previous value.
                    parametro.ParametroId = id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return parametro;
        }

        #endregion

        public Parametro GetByCv3ParametroId(int cv3ParametroId)
        {
            // Get() builds a List<Parametro>, so the cast holds. Find returns null when nothing
            // matches, unlike Get(int), which returns an empty object.
            var parametros = (List<Parametro>)Get();
            var parametro = parametros.Find(x => x.Cv3ParametroId == cv3ParametroId);
            return parametro;
        }
    }
}
