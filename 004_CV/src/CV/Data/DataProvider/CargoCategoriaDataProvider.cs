/*
 * Reads and writes the charge categories: the charge types of LK_CARGO_TIPO that a ledger entry
 * points to with CONCEPTOID and that the "Cargos por Categoria" report groups by. The table's id
 * is filled by its insert trigger, as for ListadoDataProvider's inserts, and read back with
 * RETURNING.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Follows the same read, soft-delete and write pattern as the other providers here: each write
    /// opens its own MiConsultorio connection and transaction and disconnects in finally.
    /// </summary>
    public class CargoCategoriaDataProvider : BaseDataProvider<CargoCategoria>
    {
        /// <summary>
        /// Maps one LK_CARGO_TIPO row; CARGO_TIPOID is read without a NULL check, so a NULL id
        /// throws, while a NULL DESCRIPCION becomes an empty string through ToString.
        /// </summary>
        public override CargoCategoria Get(DataRow row)
        {
            var cargoCategoria = new CargoCategoria
            {
                Id = Convert.ToInt32(row["CARGO_TIPOID"]),
                Descripcion = row["DESCRIPCION"].ToString()
            };

            // Convert.ToDateTime throws on DBNull, so a NULL or unreadable creation date falls
            // back to the default date from Functions.
            try
            {
                cargoCategoria.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                cargoCategoria.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // A NULL ISDELETED leaves IsDeleted at the entity's initial value.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                cargoCategoria.IsDeleted = Convert.ToInt32(row["ISDELETED"]);
            }

            return cargoCategoria;
        }

        /// <summary>
        /// Soft-deleted rows are not found: a missing or deleted id returns a new CargoCategoria
        /// with Id 0, never null.
        /// </summary>
        public override CargoCategoria Get(int id)
        {
            var parameters = new List<FbParameter> { new FbParameter("@CARGO_TIPOID", id) };
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM LK_CARGO_TIPO WHERE CARGO_TIPOID = @CARGO_TIPOID AND ISDELETED = 0;", parameters);

            var cargoCategoria = new CargoCategoria();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                cargoCategoria = Get(dataSet.Tables[0].Rows[0]);
            }

            return cargoCategoria;
        }

        /// <summary>
        /// Only live categories, sorted by description.
        /// </summary>
        public override IList<CargoCategoria> Get()
        {
            var dataSet = GetDataSet("SELECT * FROM LK_CARGO_TIPO WHERE ISDELETED = 0 ORDER BY DESCRIPCION;");
            var list = new List<CargoCategoria>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                list.Add(Get(row));
            }

            return list;
        }

        /// <summary>
        /// Updates only; an Id of 0 means the category was never added, so the object comes back
        /// unchanged and nothing is written.
        /// </summary>
        public override CargoCategoria Save(CargoCategoria cargoCategoria)
        {
            if (cargoCategoria.Id == 0)
            {
                return cargoCategoria;
            }

            const string sql = @"UPDATE    LK_CARGO_TIPO
                 SET        DESCRIPCION     = @DESCRIPCION,
                            ISDELETED       = @ISDELETED
                WHERE       CARGO_TIPOID    = @CARGO_TIPOID;";

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
            // A null description is stored as an empty string.
            command.Parameters.AddWithValue("@DESCRIPCION", cargoCategoria.Descripcion ?? string.Empty);
            command.Parameters.AddWithValue("@ISDELETED", cargoCategoria.IsDeleted);
            command.Parameters.AddWithValue("@CARGO_TIPOID", cargoCategoria.Id);

            try
            {
                // The commit runs only if the update succeeds; Disconnect runs either way.
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return cargoCategoria;
        }

        /// <summary>
        /// Soft delete: the row stays, with ISDELETED 1, and drops out of both Get queries; for an
        /// Id of 0, Save writes nothing.
        /// </summary>
        public override void Remove(CargoCategoria cargoCategoria)
        {
            cargoCategoria.IsDeleted = 1;
            Save(cargoCategoria);
        }

        /// <summary>
        /// Writes only DESCRIPCION; the entity's IsDeleted is not sent, so the new row's other
        /// columns get whatever the table supplies.
        /// </summary>
        public override CargoCategoria Add(CargoCategoria cargoCategoria)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand("INSERT INTO LK_CARGO_TIPO (DESCRIPCION) VALUES (@DESCRIPCION) RETURNING CARGO_TIPOID;", cvSecurity.Connection, transaction)
            {
                CommandType = CommandType.Text
            };
            command.Parameters.AddWithValue("@DESCRIPCION", cargoCategoria.Descripcion ?? string.Empty);

            try
            {
                var id = command.ExecuteScalar();
                transaction.Commit();
                transaction.Dispose();

                // The id from RETURNING is copied to the entity only after the commit succeeds, so
                // a failed insert leaves Id as it was.
                cargoCategoria.Id = Convert.ToInt32(id);
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return cargoCategoria;
        }
    }
}
