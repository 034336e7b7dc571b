/*
 * Reads and writes the charge lines of a ledger entry in TBL_CARGO_LINEA, the same table and
 * columns cargo_data_provider uses for the legacy charges (LINEA_CARGOID, CARGOID, NO_LINEA,
 * CONCEPTOID, BASE, IVA_PERCENT, IVA_AMOUNT, TOTAL, LEDGERID). Add inserts through
 * SP_CARGO_INS_CARGO_LINEA and then writes the fields that procedure does not take. A CargoId or
 * LedgerId of 0 is stored as NULL: ledger lines have no legacy cargo, and lines not yet moved to a
 * ledger are found by LEDGERID IS NULL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Each call opens its own MiConsultorio connection. Writes run in a transaction that is
    /// committed only when the statement succeeds, and Disconnect runs in finally.
    /// </summary>
    public class CargoLineaDataProvider : BaseDataProvider<CargoLinea>
    {
        /// <summary>
        /// Every column but the id is NULL-checked, and a NULL leaves the property at 0. This is
        /// how Save's 0-to-NULL mapping of CargoId and LedgerId reads back: a line stored with
        /// LEDGERID NULL loads with LedgerId 0.
        /// </summary>
        public override CargoLinea Get(DataRow row)
        {
            var cargoLinea = new CargoLinea
            {
                Id = Convert.ToInt32(row["LINEA_CARGOID"])
            };

            if (!Convert.IsDBNull(row["CARGOID"]))
            {
                cargoLinea.CargoId = Convert.ToInt32(row["CARGOID"]);
            }
            if (!Convert.IsDBNull(row["NO_LINEA"]))
            {
                cargoLinea.NoLinea = Convert.ToInt32(row["NO_LINEA"]);
            }
            if (!Convert.IsDBNull(row["CONCEPTOID"]))
            {
                cargoLinea.ConceptoId = Convert.ToInt32(row["CONCEPTOID"]);
            }
            if (!Convert.IsDBNull(row["BASE"]))
            {
                cargoLinea.BaseAmount = Convert.ToDecimal(row["BASE"]);
            }
            if (!Convert.IsDBNull(row["IVA_PERCENT"]))
            {
                cargoLinea.IvaPercent = Convert.ToDecimal(row["IVA_PERCENT"]);
            }
            if (!Convert.IsDBNull(row["IVA_AMOUNT"]))
            {
                cargoLinea.IvaAmount = Convert.ToDecimal(row["IVA_AMOUNT"]);
            }
            if (!Convert.IsDBNull(row["TOTAL"]))
            {
                cargoLinea.Total = Convert.ToDecimal(row["TOTAL"]);
            }
            if (!Convert.IsDBNull(row["LEDGERID"]))
            {
                cargoLinea.LedgerId = Convert.ToInt32(row["LEDGERID"]);
            }

            // Convert.ToDateTime throws on DBNull, so a NULL creation date becomes the default
            // date from Functions.
            try
            {
                cargoLinea.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                cargoLinea.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                cargoLinea.IsDeleted = Convert.ToInt32(row["ISDELETED"]);
            }

            return cargoLinea;
        }

        /// <summary>
        /// A missing or soft-deleted id gives a new CargoLinea with Id 0, not null.
        /// </summary>
        public override CargoLinea Get(int id)
        {
            var parameters = new List<FbParameter> { new FbParameter("@LINEA_CARGOID", id) };
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM TBL_CARGO_LINEA WHERE LINEA_CARGOID = @LINEA_CARGOID AND ISDELETED = 0;", parameters);

            var cargoLinea = new CargoLinea();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                cargoLinea = Get(dataSet.Tables[0].Rows[0]);
            }

            return cargoLinea;
        }

        /// <summary>
        /// Every live line of every ledger and legacy cargo, in no set order.
        /// </summary>
        public override IList<CargoLinea> Get()
        {
            var dataSet = GetDataSet("SELECT * FROM TBL_CARGO_LINEA WHERE ISDELETED = 0;");
            var cargoLineas = new List<CargoLinea>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                cargoLineas.Add(Get(row));
            }

            return cargoLineas;
        }

        /// <summary>
        /// The lines of one ledger entry, in line order.
        /// </summary>
        public List<CargoLinea> GetByLedgerId(int ledgerId)
        {
            // A ledgerId of 0 returns an empty list: lines with no ledger hold NULL, and LEDGERID
            // = 0 never matches NULL. Lines that share a NO_LINEA are ordered by their id.
            var parameters = new List<FbParameter> { new FbParameter("@LEDGERID", ledgerId) };
            var dataSet = GetDataSet("SELECT * FROM TBL_CARGO_LINEA WHERE LEDGERID = @LEDGERID AND ISDELETED = 0 ORDER BY NO_LINEA, LINEA_CARGOID;", parameters);
            var cargoLineas = new List<CargoLinea>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                cargoLineas.Add(Get(row));
            }

            return cargoLineas;
        }

        /// <summary>
        /// Rewrites every column of an existing line; an Id of 0 returns the object untouched, so
        /// new lines must go through Add.
        /// </summary>
        public override CargoLinea Save(CargoLinea cargoLinea)
        {
            if (cargoLinea.Id == 0)
            {
                return cargoLinea;
            }

            const string sql = @"UPDATE    TBL_CARGO_LINEA
                 SET        CARGOID         = @CARGOID,
                            NO_LINEA        = @NO_LINEA,
                            CONCEPTOID      = @CONCEPTOID,
                            BASE            = @BASE,
                            IVA_PERCENT     = @IVA_PERCENT,
                            IVA_AMOUNT      = @IVA_AMOUNT,
                            TOTAL           = @TOTAL,
                            LEDGERID        = @LEDGERID,
                            ISDELETED       = @ISDELETED
                WHERE       LINEA_CARGOID   = @LINEA_CARGOID;";

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
            // CargoId 0 is written as NULL; ConceptoId below has no such mapping, so a ConceptoId
            // of 0 is stored as 0.
            command.Parameters.AddWithValue("@CARGOID", cargoLinea.CargoId == 0 ? DBNull.Value : (object)cargoLinea.CargoId);
            command.Parameters.AddWithValue("@NO_LINEA", cargoLinea.NoLinea);
            command.Parameters.AddWithValue("@CONCEPTOID", cargoLinea.ConceptoId);
            command.Parameters.AddWithValue("@BASE", cargoLinea.BaseAmount);
            command.Parameters.AddWithValue("@IVA_PERCENT", cargoLinea.IvaPercent);
            command.Parameters.AddWithValue("@IVA_AMOUNT", cargoLinea.IvaAmount);
            command.Parameters.AddWithValue("@TOTAL", cargoLinea.Total);
            // Setting LedgerId to 0 and saving writes NULL, which puts the line back among those
            // with no ledger.
            command.Parameters.AddWithValue("@LEDGERID", cargoLinea.LedgerId == 0 ? DBNull.Value : (object)cargoLinea.LedgerId);
            command.Parameters.AddWithValue("@ISDELETED", cargoLinea.IsDeleted);
            // The WHERE uses the id alone, so a soft-deleted line can still be updated, and saving
            // it with IsDeleted 0 brings it back.
            command.Parameters.AddWithValue("@LINEA_CARGOID", cargoLinea.Id);

            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return cargoLinea;
        }

        /// <summary>
        /// Soft delete through Save: ISDELETED becomes 1 and the line leaves Get, Get() and
        /// GetByLedgerId; a line with Id 0 is not written.
        /// </summary>
        public override void Remove(CargoLinea cargoLinea)
        {
            cargoLinea.IsDeleted = 1;
            Save(cargoLinea);
        }

        /// <summary>
        /// Inserts the line through SP_CARGO_INS_CARGO_LINEA, which returns the new LINEA_CARGOID,
        /// then saves it so LEDGERID and ISDELETED are written too.
        /// </summary>
        public override CargoLinea Add(CargoLinea cargoLinea)
        {
            // Runs in two separate connections and transactions: the procedure insert is committed
            // first, and Save then updates the row.
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();

            var command = new FbCommand("SP_CARGO_INS_CARGO_LINEA", cvSecurity.Connection, transaction)
            {
                CommandType = CommandType.StoredProcedure
            };

            // Inputs in the order the procedure declares them (IVA_AMOUNT before IVA_PERCENT).
            command.Parameters.Add(new FbParameter
            {
                ParameterName = "@CARGOID",
                FbDbType = FbDbType.Integer,
                Value = cargoLinea.CargoId == 0 ? DBNull.Value : (object)cargoLinea.CargoId,
                Direction = ParameterDirection.Input
            });
            // NoLinea is sent as given; nothing here numbers lines, so two lines of one ledger may
            // share a number, and GetByLedgerId then orders them by id.
            command.Parameters.Add(new FbParameter
            {
                ParameterName = "@NO_LINEA",
                FbDbType = FbDbType.Integer,
                Value = cargoLinea.NoLinea,
                Direction = ParameterDirection.Input
            });
            command.Parameters.Add(new FbParameter
            {
                ParameterName = "@CONCEPTOID",
                FbDbType = FbDbType.Integer,
                Value = cargoLinea.ConceptoId,
                Direction = ParameterDirection.Input
            });
            // Amounts go to the procedure typed as Double. Once the final Save succeeds, it
            // rewrites BASE, IVA_AMOUNT, IVA_PERCENT and TOTAL from the decimal properties, so the
            // stored values are the ones Save sends.
            command.Parameters.Add(new FbParameter
            {
                ParameterName = "@BASE",
                FbDbType = FbDbType.Double,
                Value = cargoLinea.BaseAmount,
                Direction = ParameterDirection.Input
            });
            command.Parameters.Add(new FbParameter
            {
                ParameterName = "@IVA_AMOUNT",
                FbDbType = FbDbType.Double,
                Value = cargoLinea.IvaAmount,
                Direction = ParameterDirection.Input
            });
            command.Parameters.Add(new FbParameter
            {
                ParameterName = "@IVA_PERCENT",
                FbDbType = FbDbType.Double,
                Value = cargoLinea.IvaPercent,
                Direction = ParameterDirection.Input
            });
            command.Parameters.Add(new FbParameter
            {
                ParameterName = "@TOTAL",
                FbDbType = FbDbType.Double,
                Value = cargoLinea.Total,
                Direction = ParameterDirection.Input
            });
            var lineaCargoId = new FbParameter
            {
                ParameterName = "@LINEA_CARGOID",
                FbDbType = FbDbType.Integer,
                Direction = ParameterDirection.Output
            };
            command.Parameters.Add(lineaCargoId);

            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();

                // The id is set only after the commit, so if the procedure fails the entity keeps
                // its old Id and Save is never reached.
                cargoLinea.Id = Convert.ToInt32(lineaCargoId.Value);
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            // If this second step throws, the committed row stays as the procedure wrote it, while
            // the entity already carries the new Id. Example: a line with CargoId 0, LedgerId 12
            // and NoLinea 1 is inserted with CARGOID NULL, and Save then sets LEDGERID to 12 and
            // ISDELETED from the entity.
            return Save(cargoLinea);
        }
    }
}
