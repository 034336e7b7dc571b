/*
 * Stores laboratory studies attached to a consultation in TBL_ESTUDIO; each row links a CONSULTAID
 * to a laboratory (EDLID) and carries free-text notes. Every row read, whether by key, as a full
 * list or for one consultation, passes through Get(DataRow), which also resolves the linked
 * laboratory through the shared LaboratorioDataProvider instance. New rows are created by the
 * SP_CONSULTA_INS_LABORATORIO stored procedure, which returns the generated PKID. Save updates a
 * row by that PKID, and Remove sets ISDELETED by way of Save. Each write opens its own CvSecurity
 * connection, commits one transaction and disconnects in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    public class ConsultaLaboratorioDataProvider : BaseDataProvider<ConsultaLaboratorio>
    {
        /// <summary>
        /// The unboxing casts require PKID, CONSULTAID and EDLID to arrive as int values. The
        /// laboratory is fetched by EDLID for each row mapped, so mapping a list of n studies makes
        /// n laboratory lookups.
        /// </summary>
        public override ConsultaLaboratorio Get(DataRow row)
        {
            ConsultaLaboratorio estudioLab = new ConsultaLaboratorio
            {
                Id = (int) row["PKID"],
                ConsultaId = (int) row["CONSULTAID"],
                Laboratorio = GenericSingleton<LaboratorioDataProvider>.GetInstance().Get((int)row["EDLID"]),
                Notas = row["NOTAS"].ToString()
            };

            // An unreadable or null creation date is replaced by Functions.DefaultDate rather than
            // stopping the mapping.
            try
            {
                estudioLab.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                estudioLab.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                estudioLab.IsDeleted = (short)row["ISDELETED"];
            }

            return estudioLab;
        }

        /// <summary>
        /// Returns the live study with this PKID, or a new empty ConsultaLaboratorio when it is
        /// missing or flagged deleted.
        /// </summary>
        public override ConsultaLaboratorio Get(int id)
        {
            string sql =
                $"SELECT FIRST 1 * FROM TBL_ESTUDIO WHERE PKID = {id} AND ISDELETED = 0;";

            DataSet ds = GetDataSet(sql);

            ConsultaLaboratorio estudioLaboratorio = new ConsultaLaboratorio();

            if (ds.Tables[0].Rows.Count > 0)
            {
                estudioLaboratorio = Get(ds.Tables[0].Rows[0]);
            }

            return estudioLaboratorio;
        }

        public override IList<ConsultaLaboratorio> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM TBL_ESTUDIO WHERE ISDELETED = 0;");

            List<ConsultaLaboratorio> estudiosLaboratorios = new List<ConsultaLaboratorio>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ConsultaLaboratorio estudioLaboratorio = Get(row);

                    estudiosLaboratorios.Add(estudioLaboratorio);
                }
            }

            return estudiosLaboratorios;
        }

        /// <summary>
        /// Rewrites the consultation, laboratory, notes and flag of the row with the entity's PKID;
        /// Laboratorio must be set, because its Id fills EDLID.
        /// </summary>
        public override ConsultaLaboratorio Save(ConsultaLaboratorio estudioLaboratorio)
        {
            // Id 0 means the study never went through Add, which is what fills Id, so there is no
            // row to update.
            if (estudioLaboratorio.Id == 0)
                return estudioLaboratorio;

            const string sqlFormat = @"UPDATE    TBL_ESTUDIO 
                 SET        CONSULTAID      = {0},
                            EDLID           = {1},                            
                            NOTAS           = '{2}',                            
                            ISDELETED       = {3}
                WHERE       PKID            = {4};";

            // Only the notes are cleaned; every other placeholder receives a number.
            string notas = Functions.RemoveSpecialCharacters(estudioLaboratorio.Notas);

            string sql = string.Format(sqlFormat,
                                            estudioLaboratorio.ConsultaId,
                                            estudioLaboratorio.Laboratorio.Id,
                                            notas,
                                            estudioLaboratorio.IsDeleted,
                                            estudioLaboratorio.Id);

            CvSecurity security = new CvSecurity();

            security.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = security.Connection.BeginTransaction();

            FbCommand command = new FbCommand(sql, security.Connection, transaction);
            command.CommandType = CommandType.Text;

            // Commit runs only after a successful update, and Disconnect runs whether or not it
            // succeeds.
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

            return estudioLaboratorio;
        }

        /// <summary>
        /// Soft delete: the flag becomes 1 and Save writes it, so every ISDELETED = 0 query here
        /// skips the row.
        /// </summary>
        public override void Remove(ConsultaLaboratorio estudioLaboratorio)
        {
            estudioLaboratorio.IsDeleted = 1;
            Save(estudioLaboratorio);
        }

        /// <summary>
        /// Creates a study through a stored procedure instead of a text INSERT, so the database
        /// assigns PKID and returns it through an output parameter.
        /// </summary>
        public override ConsultaLaboratorio Add(ConsultaLaboratorio estudioLaboratorio)
        {
            CvSecurity security = new CvSecurity();

            security.Connect(CvSecurity.Database.MiConsultorio);

            // The transaction starts before the command is built and is attached through the
            // Transaction property instead of the constructor.
            FbTransaction transaction = security.Connection.BeginTransaction();

            FbCommand cmd = new FbCommand("SP_CONSULTA_INS_LABORATORIO", security.Connection)
            {
                CommandType = CommandType.StoredProcedure,
                Transaction = transaction
            };

            FbParameter paramInputConsultaId = new FbParameter
            {
                ParameterName = "@CONSULTAID",
                FbDbType = FbDbType.BigInt,
                Value = estudioLaboratorio.ConsultaId,
                Direction = ParameterDirection.Input
            };

            FbParameter paramInputLab = new FbParameter
            {
                ParameterName = "@EDLID",
                FbDbType = FbDbType.BigInt,
                Value = estudioLaboratorio.Laboratorio.Id,
                Direction = ParameterDirection.Input
            };

            // Notes longer than the declared size are cut: a 1500-character note is sent as its
            // first 1000 characters, while a 40-character note passes unchanged. Notas must not be
            // null, since its Length is read.
            var notas = estudioLaboratorio.Notas;
            FbParameter paramInputNotas = new FbParameter
            {
                ParameterName = "@NOTAS",
                FbDbType = FbDbType.VarChar,
                Size = 1000,
                Value = notas.Length > 1000 ? notas.Substring(0, 1000) : notas,
                Direction = ParameterDirection.Input
            };

            // No value is given here; the procedure fills it, and it is read only after
            // ExecuteNonQuery.
            FbParameter paramOutputId = new FbParameter
            {
                ParameterName = "@PKID",
                FbDbType = FbDbType.BigInt,
                Direction = ParameterDirection.Output,
            };

            cmd.Parameters.Add(paramInputConsultaId);
            cmd.Parameters.Add(paramInputLab);
            cmd.Parameters.Add(paramInputNotas);
            cmd.Parameters.Add(paramOutputId);

            try
            {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();

                // Copying the generated key back lets later Save and Remove calls find this row;
                // it runs only after the commit, so on failure Id keeps its earlier value.
                estudioLaboratorio.Id = (int)paramOutputId.Value;
            }
            finally
            {
                security.Disconnect();
            }

            return estudioLaboratorio;
        }

        /// <summary>
        /// Lists the live studies of one consultation, in the order the database returns them, or
        /// an empty list when it has none.
        /// </summary>
        public IList<ConsultaLaboratorio> GetByConsultaId(int consultaId)
        {
            string sql =
                $"SELECT * FROM TBL_ESTUDIO WHERE CONSULTAID = {consultaId} AND ISDELETED = 0;";

            DataSet ds = GetDataSet(sql);

            List<ConsultaLaboratorio> estudiosLaboratorios = new List<ConsultaLaboratorio>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ConsultaLaboratorio estudioLaboratorio = Get(row);

                    estudiosLaboratorios.Add(estudioLaboratorio);
                }
            }

            return estudiosLaboratorios;
        }
    }
}
