/*
 * Maps rows of the Firebird table TBL_LEDGER to Ledger objects and writes them back. Every read,
 * whether through the inherited GetDataSet or the private parameterized GetLedgerDataSet, turns
 * each row into a Ledger through Get(DataRow). That method also loads the ledger's CargoLineas
 * through the shared CargoLineaDataProvider instance. Writing takes two steps: Add reserves an id
 * from a generator and inserts a row holding only the id and patient, then Save fills the other
 * columns through the SP_LEDGER_UPD stored procedure and saves the child lines. Remove is a soft
 * delete through Save, and every query skips rows whose ISDELETED is not 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    public class LedgerDataProvider : BaseDataProvider<Ledger>
    {
        #region Private        

        /// <summary>
        /// LEDGERID and PACIENTEID are unboxed directly, so a null in either throws. Nullable
        /// columns are tested with IsDBNull and keep the Ledger's defaults when null. The dates use
        /// try/catch because Convert.ToDateTime throws on DBNull, and any failure falls back to
        /// Functions.DefaultDate.
        /// </summary>
        public override Ledger Get(DataRow row)
        {
            var ledger = new Ledger
            {
                Id = (int)row["LEDGERID"],
                PacienteId = (int)row["PACIENTEID"]
            };

            if (!Convert.IsDBNull(row["CONSULTAID"]))
            {
                ledger.ConsultaId = (int)row["CONSULTAID"];
            }

            if (!Convert.IsDBNull(row["CONCEPTOID"]))
            {
                ledger.ConceptoId = (int)row["CONCEPTOID"];
            }

            if (!Convert.IsDBNull(row["FORMAPAGOID"]))
            {
                // This unboxing cast only works if the provider returns a 16-bit value for this
                // column; a boxed int would throw InvalidCastException.
                ledger.FormaPagoId = (short)row["FORMAPAGOID"];
            }

            try
            {
                ledger.Fecha = Convert.ToDateTime(row["FECHA"]);
            }
            catch
            {
                ledger.Fecha = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["CREDITO"]))
            {
                ledger.Credito = Convert.ToDecimal(row["CREDITO"]);
            }

            if (!Convert.IsDBNull(row["DEBITO"]))
            {
                ledger.Debito = Convert.ToDecimal(row["DEBITO"]);
            }

            // DBNull.ToString() returns an empty string, so a null OBSERVACIONES becomes "" rather
            // than null.
            ledger.Observaciones = row["OBSERVACIONES"].ToString();

            try
            {
                ledger.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                ledger.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                ledger.IsDeleted = (short)row["ISDELETED"];
            }

            // Get low lvl entities
            ledger.CargoLineas = GenericSingleton<CargoLineaDataProvider>.GetInstance().GetByLedgerId(ledger.Id);

            return ledger;
        }

        public override Ledger Get(int id)
        {
            // When no row matches, or the row is soft-deleted, this returns a new Ledger with Id 0
            // instead of null, so callers test Id.
            var sqlString = $"SELECT FIRST 1 * FROM TBL_LEDGER WHERE LEDGERID = {id} AND ISDELETED = 0;";
            var dataSet = GetDataSet(sqlString);
            var ledger = new Ledger();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                ledger = Get(dataSet.Tables[0].Rows[0]);
            }

            return ledger;
        }

        public override IList<Ledger> Get()
        {
            // Each row also runs one child query for its CargoLineas, so the number of round trips
            // grows with the number of ledgers.
            var dataSet = GetDataSet("SELECT * FROM TBL_LEDGER WHERE ISDELETED = 0;");
            var leger = new List<Ledger>();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    var ledger = Get(row);                    
                    leger.Add(ledger);
                }
            }

            return leger;
        }

        public override Ledger Save(Ledger ledger)
        {
            // Id 0 means the ledger was never added, so it is returned untouched with no database
            // call; Add must run first to assign the id.
            if (ledger.Id == 0) { return ledger; }

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            // The transaction covers only the stored procedure. It is committed before the child
            // lines are saved, so those saves run outside it.
            var fbTransaction = cvSecurity.Connection.BeginTransaction();

            var cmd = new FbCommand("SP_LEDGER_UPD", cvSecurity.Connection, fbTransaction) { CommandType = CommandType.StoredProcedure };

            // INPUT val PARAMs 
            var pcientId = new FbParameter
            { ParameterName = "@PACIENTEID", FbDbType = FbDbType.Integer, Value = ledger.PacienteId, Direction = ParameterDirection.Input };

            var consultaId = new FbParameter
            { ParameterName = "@CONSULTAID", FbDbType = FbDbType.Integer, Value = ledger.ConsultaId, Direction = ParameterDirection.Input };

            var conceptoId = new FbParameter
            { ParameterName = "@CONCEPTOID", FbDbType = FbDbType.Integer, Value = ledger.ConceptoId, Direction = ParameterDirection.Input };

            var fecha = new FbParameter
            { ParameterName = "@FECHA", FbDbType = FbDbType.TimeStamp, Value = Functions.IsDefaultDate(ledger.Fecha) ? DBNull.Value : (object)ledger.Fecha, Direction = ParameterDirection.Input };

            var formaPagoId = new FbParameter
            { ParameterName = "@FORMAPAGOID", FbDbType = FbDbType.Integer, Value = ledger.FormaPagoId, Direction = ParameterDirection.Input };

            var credito = new FbParameter
            { ParameterName = "@CREDITO", FbDbType = FbDbType.Decimal, Value = ledger.Credito, Direction = ParameterDirection.Input };

            var debito = new FbParameter
            { ParameterName = "@DEBITO", FbDbType = FbDbType.Decimal, Value = ledger.Debito, Direction = ParameterDirection.Input };

            var observaciones = new FbParameter
            { ParameterName = "@OBSERVACIONES", FbDbType = FbDbType.VarChar, Value = ledger.Observaciones, Direction = ParameterDirection.Input };

            var isDeleted = new FbParameter
            { ParameterName = "@ISDELETED", FbDbType = FbDbType.Integer, Value = ledger.IsDeleted, Direction = ParameterDirection.Input };

            var oldCargoId = new FbParameter
            { ParameterName = "@OLDCARGOID", FbDbType = FbDbType.Integer, Value = ledger.OldCargoId, Direction = ParameterDirection.Input };

            var ledgerId = new FbParameter
            { ParameterName = "@LEDGERID", FbDbType = FbDbType.Integer, Value = ledger.Id, Direction = ParameterDirection.Input };


            cmd.Parameters.Add(pcientId);
            cmd.Parameters.Add(consultaId);
            cmd.Parameters.Add(conceptoId);
            cmd.Parameters.Add(fecha);
            cmd.Parameters.Add(formaPagoId);
            cmd.Parameters.Add(credito);
            cmd.Parameters.Add(debito);
            cmd.Parameters.Add(observaciones);
            cmd.Parameters.Add(isDeleted);
            cmd.Parameters.Add(oldCargoId);
            cmd.Parameters.Add(ledgerId);

            try
            {
                cmd.ExecuteNonQuery();

                fbTransaction.Commit();
                fbTransaction.Dispose();

                // save low lvl entities                
                foreach (var cargoLinea in ledger.CargoLineas)
                {
                    // Each child is stamped with the parent's id before saving. Children with Id >
                    // 0 are updated, and the rest (Id 0 or less) are inserted through Add.
                    cargoLinea.LedgerId = ledger.Id;

                    if (cargoLinea.Id > 0)
                    {
                        GenericSingleton<CargoLineaDataProvider>.GetInstance().Save(cargoLinea);
                    }
                    else
                    {
                        GenericSingleton<CargoLineaDataProvider>.GetInstance().Add(cargoLinea);
                    }
                }
            }
            finally
            {
                // Runs even when ExecuteNonQuery throws, in which case Commit was never reached
                // and the child lines are not saved.
                cvSecurity.Disconnect();
            }

            return ledger;
        }

        public override void Remove(Ledger ledger)
        {
            // Because Save returns early for Id 0, removing a ledger that was never added changes
            // nothing in the database.
            ledger.IsDeleted = 1;
            Save(ledger);
        }

        public override Ledger Add(Ledger ledger)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            // rdb$database has exactly one row, so this yields one new generator value. Firebird
            // does not roll back generator increments, so a failed insert still consumes the
            // number.
            var cmd = new FbCommand("SELECT GEN_ID(TBL_LEDGER_ID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = CommandType.Text
            };

            try
            {
                var dataReader = cmd.ExecuteReader();

                if (dataReader.Read())
                {
                    var id = Convert.ToInt32(dataReader["ID"]);
                    dataReader.Close();
                    // Only the id and patient are inserted here; the remaining columns, including
                    // ISDELETED, are written when Save runs with this id.
                    var sqlString = $"INSERT INTO TBL_LEDGER (LEDGERID, PACIENTEID) VALUES ({id},{ledger.PacienteId});";
                    var fbTransaction = cvSecurity.Connection.BeginTransaction();
                    cmd = new FbCommand(sqlString, cvSecurity.Connection, fbTransaction) { CommandType = CommandType.Text };

                    cmd.ExecuteNonQuery();
                    fbTransaction.Commit();
                    fbTransaction.Dispose();
                    // The id is assigned only after the commit. If Read returns no row, the ledger
                    // comes back with its Id unchanged.
                    ledger.Id = id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return ledger;
        }

        #endregion

        public IList<Ledger> GetByPacienteId(int pacienteId)
        {
            // Returns an empty list, never null, when the patient has no non-deleted ledgers.
            var sqlString = "SELECT * FROM TBL_LEDGER WHERE PACIENTEID = " + pacienteId + " AND ISDELETED = 0;";
            var dataSet = GetDataSet(sqlString);
            var ledgers = new List<Ledger>();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    var ledger = Get(row);                    
                    ledgers.Add(ledger);
                }
            }

            return ledgers;
        }

        public IList<Ledger> GetByConsultaId(int consultaId)
        {
            // Same shape as GetByPacienteId, matching on CONSULTAID instead.
            var sqlString = $"SELECT * FROM TBL_LEDGER WHERE CONSULTAID = {consultaId} AND ISDELETED = 0;";
            var dataSet = GetDataSet(sqlString);
            var ledgers = new List<Ledger>();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    var ledger = Get(row);                    
                    ledgers.Add(ledger);
                }
            }

            return ledgers;
        }

        /// <summary>
        /// Looks up an existing debit entry by exact values. A null observaciones is sent as an
        /// empty string, so it matches rows holding "" but not NULL, since SQL equality with NULL
        /// is never true. When nothing matches, a new Ledger with Id 0 is returned.
        /// </summary>
        public Ledger Get(int conceptoId, int consultaId, decimal debitAmount, DateTime date, int isDeleted, string observaciones, int pacienteId)
        {
            var sqlString = "SELECT FIRST 1 * FROM TBL_LEDGER WHERE CONCEPTOID = @CONCEPTOID AND DEBITO = @DEBITO AND FECHA = @FECHA AND OBSERVACIONES = @OBSERVACIONES AND PACIENTEID = @PACIENTEID AND CONSULTAID = @CONSULTAID AND ISDELETED = 0;";
            var dataSet = GetLedgerDataSet(sqlString,
                new FbParameter("@CONCEPTOID", conceptoId),
                new FbParameter("@DEBITO", debitAmount),
                new FbParameter("@FECHA", Extensions.DateHelper.ToFirebirdCompatible(date)),
                new FbParameter("@OBSERVACIONES", observaciones ?? string.Empty),
                new FbParameter("@PACIENTEID", pacienteId),
                new FbParameter("@CONSULTAID", consultaId));
            var ledger = new Ledger();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                ledger = Get(dataSet.Tables[0].Rows[0]);
            }

            return ledger;
        }

        /// <summary>
        /// Credit counterpart of the debit lookup; it matches on CREDITO and does not filter on
        /// CONCEPTOID.
        /// </summary>
        public Ledger Get(int consultaId, decimal creditAmount, DateTime date, int isDeleted, string observaciones, int pacienteId, int formaDePago)
        {
            var sqlString = "SELECT FIRST 1 * FROM TBL_LEDGER WHERE CREDITO = @CREDITO AND FECHA = @FECHA AND OBSERVACIONES = @OBSERVACIONES AND PACIENTEID = @PACIENTEID AND CONSULTAID = @CONSULTAID AND ISDELETED = 0;";
            var dataSet = GetLedgerDataSet(sqlString,
                new FbParameter("@CREDITO", creditAmount),
                new FbParameter("@FECHA", Extensions.DateHelper.ToFirebirdCompatible(date)),
                new FbParameter("@OBSERVACIONES", observaciones ?? string.Empty),
                new FbParameter("@PACIENTEID", pacienteId),
                new FbParameter("@CONSULTAID", consultaId));
            var ledger = new Ledger();

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                ledger = Get(dataSet.Tables[0].Rows[0]);
            }

            return ledger;
        }

        /// <summary>
        /// Opens its own connection, runs a parameterized text query and fills a DataSet with the
        /// adapter. The connection is closed in finally, even on error, and the returned DataSet no
        /// longer depends on it.
        /// </summary>
        private DataSet GetLedgerDataSet(string sqlString, params FbParameter[] parameters)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            try
            {
                var cmd = new FbCommand(sqlString, cvSecurity.Connection) { CommandType = CommandType.Text };
                foreach (var parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }

                var dataSet = new DataSet();
                using (var adapter = new FbDataAdapter(cmd))
                {
                    adapter.Fill(dataSet);
                }

                return dataSet;
            }
            finally
            {
                cvSecurity.Disconnect();
            }
        }
    }
}
