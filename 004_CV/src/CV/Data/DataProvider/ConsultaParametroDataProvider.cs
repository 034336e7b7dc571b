/*
 * Keeps the parameter values recorded for a consultation in TBL_PARAMETRO: each row ties a
 * CONSULTAID to a parameter definition (PARAMETROID) and a text value. Reads run through
 * GetDataSet and Get(DataRow), which looks up the parameter definition through the shared
 * ParametroDataProvider instance. Add calls SP_CONSULTA_INS_PARAMETRO and stores the returned PKID
 * on the entity, and Save later needs that key to reach the row. Remove sets ISDELETED by way of
 * Save. Each write uses a fresh CvSecurity connection and one committed transaction, closed in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    public class ConsultaParametroDataProvider : BaseDataProvider<ConsultaParametro>
    {
        /// <summary>
        /// PKID, CONSULTAID and PARAMETROID are unboxed as int, so they must arrive as that type.
        /// The parameter definition is fetched by PARAMETROID for each row, one lookup per mapped
        /// row.
        /// </summary>
        public override ConsultaParametro Get(DataRow row)
        {
            ConsultaParametro parametro = new ConsultaParametro
            {
                Id = (int) row["PKID"],
                ConsultaId = (int) row["CONSULTAID"],
                OParametro = GenericSingleton<ParametroDataProvider>.GetInstance().Get((int)row["PARAMETROID"]),
                ParametroValue = row["PARAMETROVALUE"].ToString()
            };
            
            // A null or unconvertible creation date falls back to Functions.DefaultDate.
            try
            {
                parametro.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                parametro.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // A null flag is left at the entity's default; otherwise the column must hold a short
            // for the cast.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                parametro.IsDeleted = (short)row["ISDELETED"];
            }

            return parametro;
        }

        /// <summary>
        /// Returns the live parameter row with this PKID, or a new empty ConsultaParametro when
        /// none matches.
        /// </summary>
        public override ConsultaParametro Get(int id)
        {
            string sql =
                $"SELECT FIRST 1 * FROM TBL_PARAMETRO WHERE PKID = {id} AND ISDELETED = 0;";

            DataSet ds = GetDataSet(sql);

            ConsultaParametro parametro = new ConsultaParametro();

            if (ds.Tables[0].Rows.Count > 0)
            {
                parametro = Get(ds.Tables[0].Rows[0]);
            }

            return parametro;
        }

        public override IList<ConsultaParametro> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM TBL_PARAMETRO WHERE ISDELETED = 0;");

            List<ConsultaParametro> parametros = new List<ConsultaParametro>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ConsultaParametro parametro = Get(row);

                    parametros.Add(parametro);
                }
            }

            return parametros;
        }

        /// <summary>
        /// Writes the consultation, parameter, value and flag back to the row with the entity's
        /// PKID. OParametro must not be null, since its ParametroId fills PARAMETROID.
        /// </summary>
        public override ConsultaParametro Save(ConsultaParametro parametro)
        {
            // An Id of 0 means the value was never inserted through Add, so there is no row to
            // update and the input is returned as is.
            if (parametro.Id == 0)
                return parametro;

            const string sqlFormat = @"UPDATE    TBL_PARAMETRO 
                 SET        CONSULTAID      = {0},
                            PARAMETROID     = {1},                            
                            PARAMETROVALUE  = '{2}',                            
                            ISDELETED       = {3}
                WHERE       PKID            = {4};";
            string parametroValue = Functions.RemoveSpecialCharacters(parametro.ParametroValue);

            // The arguments follow the placeholders: {2} is the cleaned value, and the key Id goes
            // last into the WHERE clause.
            string sql = string.Format(sqlFormat,
                parametro.ConsultaId,
                parametro.OParametro.ParametroId,
                parametroValue,                              
                parametro.IsDeleted,
                parametro.Id);

            CvSecurity security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            FbTransaction transaction = security.Connection.BeginTransaction();
            FbCommand command = new FbCommand(sql, security.Connection, transaction)
            {
                CommandType = CommandType.Text
            };

            // The transaction is committed only when the update succeeds; the connection is closed
            // in finally in every case.
            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }

            return parametro;
        }

        /// <summary>
        /// Soft delete: the row is flagged and kept, and no query here returns it afterwards.
        /// </summary>
        public override void Remove(ConsultaParametro parametro)
        {
            parametro.IsDeleted = 1;
            Save(parametro);
        }

        /// <summary>
        /// Inserts a value through a stored procedure so the database generates PKID, which is
        /// returned as an output parameter.
        /// </summary>
        public override ConsultaParametro Add(ConsultaParametro parametro)
        {
            CvSecurity security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            FbTransaction transaction = security.Connection.BeginTransaction();

            // The command takes the already-started transaction through its Transaction property.
            FbCommand cmd = new FbCommand("SP_CONSULTA_INS_PARAMETRO", security.Connection)
            {
                CommandType = CommandType.StoredProcedure,
                Transaction = transaction
            };

            FbParameter paramInputCid = new FbParameter
            {
                ParameterName = "@CONSULTAID",
                FbDbType = FbDbType.BigInt,
                Value = parametro.ConsultaId,
                Direction = ParameterDirection.Input
            };

            FbParameter paramInputPid = new FbParameter
            {
                ParameterName = "@PARAMETROID",
                FbDbType = FbDbType.BigInt,
                Value = parametro.OParametro.ParametroId,
                Direction = ParameterDirection.Input
            };

            // Values longer than 100 characters are cut: a 250-character value is sent as its
            // first 100 characters. ParametroValue must not be null, because its Length is read.
            var pValue = parametro.ParametroValue;
            FbParameter paramInputValue = new FbParameter
            {
                ParameterName = "@PARAMETROVALUE",
                FbDbType = FbDbType.VarChar,
                Size = 100,
                Value = pValue.Length > 100 ? pValue.Substring(0, 100) : pValue,
                Direction = ParameterDirection.Input
            };

            // Left without a value; the procedure sets it, and it is read after execution.
            FbParameter paramOutputPKId = new FbParameter
            {
                ParameterName = "@PKID",
                FbDbType = FbDbType.BigInt,
                Direction = ParameterDirection.Output,
            };

            cmd.Parameters.Add(paramInputCid);
            cmd.Parameters.Add(paramInputPid);
            cmd.Parameters.Add(paramInputValue);
            cmd.Parameters.Add(paramOutputPKId);

            try
            {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();

                // The generated key is copied onto the entity only after a successful commit,
                // which lets later Save and Remove calls target the new row.
                parametro.Id = (int)paramOutputPKId.Value;
            }
            finally
            {
                security.Disconnect();
            }

            return parametro;
        }

        /// <summary>
        /// Returns every live parameter value of one consultation, or an empty list when there are
        /// none.
        /// </summary>
        public IList<ConsultaParametro> GetByConsultaId(int consultaId)
        {
            string sql =
                $"SELECT * FROM TBL_PARAMETRO WHERE CONSULTAID = {consultaId} AND ISDELETED = 0;";

            DataSet ds = GetDataSet(sql);

            List<ConsultaParametro> parametros = new List<ConsultaParametro>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ConsultaParametro parametro = Get(row);

                    parametros.Add(parametro);
                }
            }

            return parametros;
        }
    }
}
