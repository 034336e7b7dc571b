/*
 * Maps the medication lines of a consultation, stored in TBL_MEDICAMENTO, to ConsultaMedicamento
 * objects. All reads funnel through Get(DataRow), which also loads the referenced Medicamento from
 * the GenericSingleton instance of MedicamentoDataProvider, so each mapped row makes one extra
 * call. Inserts go through the SP_CONSULTA_INS_MEDICAMENTO stored procedure, which hands back the
 * new PKID. Updates are a formatted UPDATE that carries the text columns as parameters. Deletion
 * is soft: Remove sets IsDeleted to 1 and calls Save, and every query filters on ISDELETED = 0.
 * Each write opens its own CvSecurity connection and transaction and disconnects in a finally
 * block.
 */
namespace CV.Data.DataProvider
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using FirebirdSql.Data.FirebirdClient;
    using CV.Core.Entities;

    public class ConsultaMedicamentoDataProvider : BaseDataProvider<ConsultaMedicamento>
    {
        /// <summary>
        /// The int casts on PKID, CONSULTAID and MEDICAMENTOID need non-null integer columns; a
        /// DBNull in any of them throws InvalidCastException. Text columns turn DBNull into empty
        /// strings.
        /// </summary>
        public override ConsultaMedicamento Get(DataRow row)
        {
            ConsultaMedicamento consultaMedicamento = new ConsultaMedicamento
            {
                Id = (int) row["PKID"],
                ConsultaId = (int) row["CONSULTAID"],
                Dosis = row["DOSIS"].ToString(),
                Observaciones = row["OBSERVACIONES"].ToString()
            };

            // Resolves the foreign key into a full Medicamento. Listing n rows therefore makes n
            // additional calls to the medication provider.
            var medicamentoId = (int)row["MEDICAMENTOID"];
            consultaMedicamento.Medicamento = GenericSingleton<MedicamentoDataProvider>.GetInstance().Get(medicamentoId);

            // An unconvertible or NULL creation date falls back to the date parsed from
            // Functions.DefaultDate.
            try
            {
                consultaMedicamento.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                consultaMedicamento.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // IsDeleted keeps its default unless the column holds a value, which must be boxed as
            // a short.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                consultaMedicamento.IsDeleted = (short)row["ISDELETED"];
            }

            return consultaMedicamento;
        }

        /// <summary>
        /// Returns a new, empty ConsultaMedicamento rather than null when no undeleted row has this
        /// PKID.
        /// </summary>
        public override ConsultaMedicamento Get(int id)
        {
            var sql = $"SELECT FIRST 1 * FROM TBL_MEDICAMENTO WHERE PKID = {id} AND ISDELETED = 0;";
            var ds = GetDataSet(sql);

            ConsultaMedicamento consultaMedicamento = new ConsultaMedicamento();

            if (ds.Tables[0].Rows.Count > 0)
            {
                consultaMedicamento = Get(ds.Tables[0].Rows[0]);
            }

            return consultaMedicamento;
        }

        /// <summary>
        /// Lists every undeleted medication line across all consultations. An empty table gives an
        /// empty list.
        /// </summary>
        public override IList<ConsultaMedicamento> Get()
        {
            var sql = "SELECT * FROM TBL_MEDICAMENTO WHERE ISDELETED = 0;";
            var ds = GetDataSet(sql);

            var consultaMedicamentos = new List<ConsultaMedicamento>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var consultaMedicamento = Get(row);
                    consultaMedicamentos.Add(consultaMedicamento);
                }
            }

            return consultaMedicamentos;
        }

        /// <summary>
        /// An Id of 0 skips the update and returns the argument as it is. Any other Id rewrites
        /// every column except FECHADECREACION.
        /// </summary>
        public override ConsultaMedicamento Save(ConsultaMedicamento consultaMedicamento)
        {
            if (consultaMedicamento.Id == 0)
            {
                return consultaMedicamento;
            }

            var sql = @"UPDATE    TBL_MEDICAMENTO 
                 SET        CONSULTAID      = {0},
                            MEDICAMENTOID   = {1},
                            DOSIS           = @DOSIS,
                            OBSERVACIONES   = @OBSERVACIONES,                            
                            ISDELETED       = {2}
                WHERE       PKID    = {3};";

            var dosis = Functions.RemoveSpecialCharacters(consultaMedicamento.Dosis);
            var observaciones = Functions.RemoveSpecialCharacters(consultaMedicamento.Observaciones);

            // The numbers fill the placeholders by position: ConsultaId, Medicamento.Id,
            // IsDeleted, then Id for the WHERE clause. For example, 7, 3, 0 and 15 give CONSULTAID
            // = 7, MEDICAMENTOID = 3, ISDELETED = 0 and WHERE PKID = 15. Medicamento must not be
            // null here.
            var sqlCmd = string.Format(sql, consultaMedicamento.ConsultaId, consultaMedicamento.Medicamento.Id, consultaMedicamento.IsDeleted, consultaMedicamento.Id);
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);

            var transaction = security.Connection.BeginTransaction();
            var cmd = new FbCommand(sqlCmd, security.Connection, transaction) { CommandType = CommandType.Text };
            cmd.Parameters.AddWithValue("@DOSIS", dosis);
            cmd.Parameters.AddWithValue("@OBSERVACIONES", observaciones);
            // Commit runs only after the statement succeeds. An exception skips it and reaches
            // Disconnect through the finally block.
            try
            {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }

            return consultaMedicamento;
        }

        /// <summary>
        /// Soft delete through Save. With an Id of 0 the flag is set only in memory.
        /// </summary>
        public override void Remove(ConsultaMedicamento consultaMedicamento)
        {
            consultaMedicamento.IsDeleted = 1;
            Save(consultaMedicamento);
        }

        /// <summary>
        /// Runs the stored procedure inside one transaction and copies the output PKID into Id
        /// after the commit. Dosis and Observaciones go in as VarChar(200) parameters without the
        /// RemoveSpecialCharacters pass that Save applies. Medicamento must not be null.
        /// </summary>
        public override ConsultaMedicamento Add(ConsultaMedicamento consultaMedicamento)
        {
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = security.Connection.BeginTransaction();

            var cmd = new FbCommand("SP_CONSULTA_INS_MEDICAMENTO", security.Connection) { CommandType = CommandType.StoredProcedure, Transaction = transaction };

            var paramConsultaId = new FbParameter { ParameterName = "@CONSULTAID", FbDbType = FbDbType.Integer, Value = consultaMedicamento.ConsultaId, Direction = ParameterDirection.Input };
            var paramMedicamentoId = new FbParameter { ParameterName = "@MEDICAMENTOID", FbDbType = FbDbType.Integer, Value = consultaMedicamento.Medicamento.Id, Direction = ParameterDirection.Input };
            var paramDosis = new FbParameter { ParameterName = "@DOSIS", FbDbType = FbDbType.VarChar, Size = 200, Value = consultaMedicamento.Dosis, Direction = ParameterDirection.Input };
            var paramObservaciones = new FbParameter { ParameterName = "@OBSERVACIONES", FbDbType = FbDbType.VarChar, Size = 200, Value = consultaMedicamento.Observaciones, Direction = ParameterDirection.Input };
            var paramOutPkid = new FbParameter { ParameterName = "@PKID", FbDbType = FbDbType.Integer, Direction = ParameterDirection.Output };

            cmd.Parameters.Add(paramConsultaId);
            cmd.Parameters.Add(paramMedicamentoId);
            cmd.Parameters.Add(paramDosis);
            cmd.Parameters.Add(paramObservaciones);
            cmd.Parameters.Add(paramOutPkid);

            try
            {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();

                // The output parameter is filled by ExecuteNonQuery. The cast requires the
                // procedure to return a non-null integer.
                consultaMedicamento.Id = (int)paramOutPkid.Value;
            }
            finally
            {
                security.Disconnect();
            }

            return consultaMedicamento;
        }

        /// <summary>
        /// Returns the undeleted medication lines of one consultation. Because consultaId is an
        /// int, it is formatted straight into the query text.
        /// </summary>
        public IList<ConsultaMedicamento> GetByConsultaId(int consultaId)
        {
            var sql = $"SELECT * FROM TBL_MEDICAMENTO WHERE CONSULTAID = {consultaId} AND ISDELETED = 0;";
            var ds = GetDataSet(sql);

            var consultaMedicamentos = new List<ConsultaMedicamento>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var consultaMedicamento = Get(row);
                    consultaMedicamentos.Add(consultaMedicamento);
                }
            }

            return consultaMedicamentos;
        }
    }
}
