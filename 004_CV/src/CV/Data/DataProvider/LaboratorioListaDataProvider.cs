/*
 * Manages LK_EDL_LISTA rows, each of which links a laboratory category to a laboratory by their
 * ids. Mapping a row loads both linked objects through GenericSingleton instances of
 * LaboratorioCategoriaDataProvider and LaboratorioDataProvider. Reads keep only rows with
 * ISDELETED = 0. Save builds its UPDATE from the two linked ids, and Remove flags the row deleted
 * through Save. Add calls SP_EDL_INS_LISTA and takes the new PKID from its output parameter.
 */
using System;
using System.Collections.Generic;
using CV.Core.Entities;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
#pragma warning disable CS0618 // Type or member is obsolete
    public class LaboratorioListaDataProvider : BaseDataProvider<LaboratorioLista>
    {
        /// <summary>
        /// EDL_CATID and EDLID are unboxed without a null check, so both must be non-null integers.
        /// The category lookup returns an empty object, not null, when the referenced category is
        /// itself deleted.
        /// </summary>
        public override LaboratorioLista Get(DataRow row)
        {
            var lista = new LaboratorioLista
            {
                Id = (int)row["PKID"],
                Categoria = GenericSingleton<LaboratorioCategoriaDataProvider>.GetInstance().Get((int)row["EDL_CATID"]),
                Laboratorio = GenericSingleton<LaboratorioDataProvider>.GetInstance().Get((int)row["EDLID"]),
            };

            // If FECHADECREACION fails to convert, including when it is DBNull, the parsed
            // Functions.DefaultDate is stored instead.
            try
            {
                lista.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch {
      
                lista.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // The column is unboxed as short and then widened to int.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                lista.IsDeleted = (int)(short)row["ISDELETED"];
            }

            return lista;
        }

        /// <summary>
        /// When no live row has this PKID, the result is a newly constructed LaboratorioLista
        /// rather than null.
        /// </summary>
        public override LaboratorioLista Get(int id)
        {
            string query = string.Format(
                "SELECT FIRST 1 * FROM LK_EDL_LISTA WHERE PKID = {0} AND ISDELETED = 0;", id);

            DataSet ds = GetDataSet(query);
            LaboratorioLista lista = new LaboratorioLista();
            if (ds.Tables[0].Rows.Count > 0)
            {
                lista = Get(ds.Tables[0].Rows[0]);
            }

            return lista;
        }

        /// <summary>
        /// Every row triggers the category and laboratory lookups in Get(DataRow), so the work
        /// grows with the number of rows beyond this one query.
        /// </summary>
        public override IList<LaboratorioLista> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM LK_EDL_LISTA WHERE ISDELETED = 0;");
            List<LaboratorioLista> laboratorioLista = new List<LaboratorioLista>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    LaboratorioLista _laboratorioLista = Get(dr);
                    laboratorioLista.Add(_laboratorioLista);
                }
            }

            return laboratorioLista;
        }

        /// <summary>
        /// An Id of 0 means the link was never added, so nothing is written.
        /// </summary>
        public override LaboratorioLista Save(LaboratorioLista laboratorioLista)
        {
            if (laboratorioLista.Id == default(int))
            {
                return laboratorioLista;
            }

            // Categoria and Laboratorio must both be non-null because their Id is read while the
            // text is built. All values are numbers interpolated straight into the statement, so
            // the command has no parameters.
            string query =
                $@"UPDATE    LK_EDL_LISTA 
                 SET        EDL_CATID       = {laboratorioLista.Categoria.Id},
                            EDLID           = {laboratorioLista.Laboratorio.Id},                            
                            ISDELETED       = {laboratorioLista.IsDeleted}
                WHERE       PKID            = {laboratorioLista.Id};";

            // The commit runs only after the update returns; Disconnect in finally closes the
            // connection either way.
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FirebirdSql.Data.FirebirdClient.FbTransaction myTransaction = cvSecurity.Connection.BeginTransaction();
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(query, cvSecurity.Connection, myTransaction)
            {
                CommandType = CommandType.Text,
            };

            try
            {
                cmd.ExecuteNonQuery();

                myTransaction.Commit();
                myTransaction.Dispose();
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return laboratorioLista;
        }

        /// <summary>
        /// Soft delete: the row is kept with ISDELETED = 1, which every read in this class
        /// excludes.
        /// </summary>
        public override void Remove(LaboratorioLista laboratorioLista)
        {
            laboratorioLista.IsDeleted = 1;
            Save(laboratorioLista);
        }

        /// <summary>
        /// Both linked ids are passed as inputs, so Categoria and Laboratorio must be set before
        /// calling. The generated PKID is read from the output parameter after the commit.
        /// </summary>
        public override LaboratorioLista Add(LaboratorioLista laboratorioLista)
        {
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var myTransaction = cvSecurity.Connection.BeginTransaction();

            var command = new FbCommand("SP_EDL_INS_LISTA", cvSecurity.Connection, myTransaction);
            command.CommandType = System.Data.CommandType.StoredProcedure;

            var fbParameter1 = new FbParameter
            {
                ParameterName = "@EDL_CATID",
                FbDbType = FbDbType.Integer,
                Value = laboratorioLista.Categoria.Id,
                Direction = ParameterDirection.Input
            };

            var fbParameter2 = new FbParameter
            {
                ParameterName = "@EDLID",
                FbDbType = FbDbType.Integer,
                Value = laboratorioLista.Laboratorio.Id,
                Direction = ParameterDirection.Input
            };

            // This parameter has no value of its own; the stored procedure fills it.
            var fbParameter3 = new FbParameter
            {
                ParameterName = "@PKID",
                FbDbType = FbDbType.Integer,                
                Direction = ParameterDirection.Output
            };

            command.Parameters.Add(fbParameter1);
            command.Parameters.Add(fbParameter2);
            command.Parameters.Add(fbParameter3);

            try
            {
                command.ExecuteNonQuery();

                myTransaction.Commit();
                myTransaction.Dispose();
                // The unboxing cast needs the procedure to return an int in PKID.
                laboratorioLista.Id = (int)fbParameter3.Value;

            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return laboratorioLista;
        }
    }
#pragma warning restore CS0618 // Type or member is obsolete
}
