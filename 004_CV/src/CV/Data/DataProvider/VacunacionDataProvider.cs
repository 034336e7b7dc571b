/*
 * Reads and writes the vaccines applied in a consulta (TBL_VACUNACION: consulta, LK_VACUNA
 * vaccine and notes), in the manner of ConsultaLaboratorioDataProvider for lab studies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Reads go through GetDataSet and skip rows whose ISDELETED is not 0. Writes open their own
    /// CvSecurity connection, and Remove only marks a row rather than deleting it.
    /// </summary>
    public class VacunacionDataProvider : BaseDataProvider<ConsultaVacuna>
    {
        /// <summary>
        /// The (int) casts need PKID, CONSULTAID and VACUNAID to be non-null Int32 values; a NULL
        /// in NOTAS becomes "" through ToString.
        /// </summary>
        public override ConsultaVacuna Get(DataRow row)
        {
            // Each row makes its own VacunaDataProvider.Get call to load the vaccine, so a list of
            // N rows runs N extra lookups after the main query.
            var consultaVacuna = new ConsultaVacuna
            {
                Id = (int)row["PKID"],
                ConsultaId = (int)row["CONSULTAID"],
                Vacuna = GenericSingleton<VacunaDataProvider>.GetInstance().Get((int)row["VACUNAID"]),
                Notas = row["NOTAS"].ToString()
            };

            // A NULL or unconvertible FECHADECREACION falls back to Functions.DefaultDate rather
            // than failing the row.
            try
            {
                consultaVacuna.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                consultaVacuna.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                consultaVacuna.IsDeleted = (short)row["ISDELETED"];
            }

            return consultaVacuna;
        }

        /// <summary>
        /// An unknown PKID, or one whose row is marked deleted, gives a new ConsultaVacuna whose Id
        /// is 0 rather than null.
        /// </summary>
        public override ConsultaVacuna Get(int id)
        {
            var parameters = new List<FbParameter> { new FbParameter("@PKID", id) };
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM TBL_VACUNACION WHERE PKID = @PKID AND ISDELETED = 0;", parameters);

            var consultaVacuna = new ConsultaVacuna();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                consultaVacuna = Get(dataSet.Tables[0].Rows[0]);
            }

            return consultaVacuna;
        }

        public override IList<ConsultaVacuna> Get()
        {
            var dataSet = GetDataSet("SELECT * FROM TBL_VACUNACION WHERE ISDELETED = 0;");
            var list = new List<ConsultaVacuna>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                list.Add(Get(row));
            }

            return list;
        }

        /// <summary>
        /// This method only updates, and an entity with Id 0 is returned untouched. Vacuna must be
        /// set, because its Id is read for VACUNAID; ConsultaId is written as given, 0 included.
        /// </summary>
        public override ConsultaVacuna Save(ConsultaVacuna consultaVacuna)
        {
            if (consultaVacuna.Id == 0)
            {
                return consultaVacuna;
            }

            const string sql = @"UPDATE    TBL_VACUNACION
                 SET        CONSULTAID      = @CONSULTAID,
                            VACUNAID        = @VACUNAID,
                            NOTAS           = @NOTAS,
                            ISDELETED       = @ISDELETED
                WHERE       PKID            = @PKID;";

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@CONSULTAID", consultaVacuna.ConsultaId);
            command.Parameters.AddWithValue("@VACUNAID", consultaVacuna.Vacuna.Id);
            command.Parameters.AddWithValue("@NOTAS", consultaVacuna.Notas ?? string.Empty);
            command.Parameters.AddWithValue("@ISDELETED", consultaVacuna.IsDeleted);
            command.Parameters.AddWithValue("@PKID", consultaVacuna.Id);

            // Disconnect runs in finally, so the connection is closed even when the UPDATE or
            // Commit throws.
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

            return consultaVacuna;
        }

        /// <summary>
        /// Save rewrites every column from the entity, so the entity passed in must still hold its
        /// current ConsultaId and Vacuna. Afterwards the row is kept, but every query here skips
        /// it.
        /// </summary>
        public override void Remove(ConsultaVacuna consultaVacuna)
        {
            consultaVacuna.IsDeleted = 1;
            Save(consultaVacuna);
        }

        public override ConsultaVacuna Add(ConsultaVacuna consultaVacuna)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            // The PKID is read from the TBL_VACUNACION_PKID_GEN generator before the insert's
            // transaction begins, and is written explicitly into the new row.
            var command = new FbCommand("SELECT GEN_ID(TBL_VACUNACION_PKID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = CommandType.Text
            };

            try
            {
                var reader = command.ExecuteReader();
                // If the generator returns no row, nothing is inserted and Id stays 0.
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    reader.Close();

                    // FECHADECREACION and ISDELETED are left to the table; ISDELETED must end up 0
                    // for the new row to appear in Get and GetByConsultaId.
                    const string sql = "INSERT INTO TBL_VACUNACION (PKID, CONSULTAID, VACUNAID, NOTAS) VALUES (@PKID, @CONSULTAID, @VACUNAID, @NOTAS);";

                    var transaction = cvSecurity.Connection.BeginTransaction();
                    command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
                    command.Parameters.AddWithValue("@PKID", id);
                    command.Parameters.AddWithValue("@CONSULTAID", consultaVacuna.ConsultaId);
                    command.Parameters.AddWithValue("@VACUNAID", consultaVacuna.Vacuna.Id);
                    command.Parameters.AddWithValue("@NOTAS", consultaVacuna.Notas ?? string.Empty);

                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // Id is assigned only after Commit, so a failed INSERT leaves the entity's Id
                    // as it was.
                    consultaVacuna.Id = id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return consultaVacuna;
        }

        public IList<ConsultaVacuna> GetByConsultaId(int consultaId)
        {
            var parameters = new List<FbParameter> { new FbParameter("@CONSULTAID", consultaId) };
            // Rows come in PKID order, and since Add takes each PKID from a generator stepping by
            // 1, this follows the order in which the vaccines were added.
            var dataSet = GetDataSet("SELECT * FROM TBL_VACUNACION WHERE CONSULTAID = @CONSULTAID AND ISDELETED = 0 ORDER BY PKID;", parameters);
            var list = new List<ConsultaVacuna>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                list.Add(Get(row));
            }

            return list;
        }
    }
}
