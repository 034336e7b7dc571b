/*
 * Reads and writes the drugs a patient uses (HistoriaBasica.Drugs) in TBL_DRUG, and lists the
 * drug names and categories already entered for the patients a user can see (the patients of the
 * user's own medico record and of the medicos who shared their expedientes with the user).
 * Dates equal to the default date are stored as NULL and read back as the default date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Same pattern as the other providers: each call opens its own MiConsultorio connection,
    /// writes commit only on success, and Disconnect runs in finally. Unlike them, Add reserves the
    /// id from a generator before inserting.
    /// </summary>
    public class DrugDataProvider : BaseDataProvider<Drug>
    {
        /// <summary>
        /// Patients visible to a user: those of the medico that is the user, and those of the
        /// medicos that gave the user access (TBL_PACIENTE_ACCESO).
        /// </summary>
        private const string UserPacientesFilter = @"p.MEDICOID IN (
                                SELECT MEDICOID FROM TBL_MEDICO WHERE USUARIOID = @USUARIOID
                                    UNION
                                SELECT MEDICOID FROM TBL_PACIENTE_ACCESO WHERE USUARIOID = @USUARIOID2)";

        /// <summary>
        /// The casts unbox directly, so DRUGID and PACIENTEID must arrive as Int32 and ISDELETED as
        /// Int16; any other boxed type, or DBNull in the id columns, throws InvalidCastException.
        /// NULL text columns become empty strings through ToString.
        /// </summary>
        public override Drug Get(DataRow row)
        {
            var drug = new Drug
            {
                Id = (int)row["DRUGID"],
                PacienteId = (int)row["PACIENTEID"],
                Name = row["NAME"].ToString(),
                Category = row["CATEGORY"].ToString(),
                Toxiticy = row["TOXITICY"].ToString(),
                Dependence = row["DEPENDENCE"].ToString(),
                OtherNames = row["OTHERNAMES"].ToString(),
                Observaciones = row["OBSERVACIONES"].ToString()
            };

            // A NULL date loads as the default date from Functions, the reverse of Save, which
            // writes the default date as NULL; a drug with no start date therefore round-trips
            // unchanged.
            drug.StartDate = Convert.IsDBNull(row["STARTDATE"])
                ? DateTime.Parse(Functions.DefaultDate)
                : Convert.ToDateTime(row["STARTDATE"]);
            drug.EndDate = Convert.IsDBNull(row["ENDDATE"])
                ? DateTime.Parse(Functions.DefaultDate)
                : Convert.ToDateTime(row["ENDDATE"]);

            // Convert.ToDateTime throws on DBNull, so a missing creation date also falls back to
            // the default date.
            try
            {
                drug.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                drug.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                drug.IsDeleted = (short)row["ISDELETED"];
            }

            return drug;
        }

        /// <summary>
        /// A missing or soft-deleted id returns a new Drug with Id 0, not null.
        /// </summary>
        public override Drug Get(int id)
        {
            var parameters = new List<FbParameter> { new FbParameter("@DRUGID", id) };
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM TBL_DRUG WHERE DRUGID = @DRUGID AND ISDELETED = 0;", parameters);

            var drug = new Drug();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                drug = Get(dataSet.Tables[0].Rows[0]);
            }

            return drug;
        }

        public override IList<Drug> Get()
        {
            // Every live drug of every patient, with no patient filter and no set order.
            var dataSet = GetDataSet("SELECT * FROM TBL_DRUG WHERE ISDELETED = 0;");
            var drugs = new List<Drug>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                drugs.Add(Get(row));
            }

            return drugs;
        }

        /// <summary>
        /// Rewrites every column of an existing row; Id 0 means the drug was never added, and
        /// nothing is written.
        /// </summary>
        public override Drug Save(Drug drug)
        {
            if (drug.Id == 0)
            {
                return drug;
            }

            const string sql = @"UPDATE    TBL_DRUG
                 SET        PACIENTEID      = @PACIENTEID,
                            NAME            = @NAME,
                            CATEGORY        = @CATEGORY,
                            TOXITICY        = @TOXITICY,
                            DEPENDENCE      = @DEPENDENCE,
                            OTHERNAMES      = @OTHERNAMES,
                            STARTDATE       = @STARTDATE,
                            ENDDATE         = @ENDDATE,
                            OBSERVACIONES   = @OBSERVACIONES,
                            ISDELETED       = @ISDELETED
                WHERE       DRUGID          = @DRUGID;";

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@PACIENTEID", drug.PacienteId);
            // Null strings are stored as empty strings, which GetUsedDrugNamesByUserId and
            // GetUsedDrugCategoriesByUserId then leave out of their lists.
            command.Parameters.AddWithValue("@NAME", drug.Name ?? string.Empty);
            command.Parameters.AddWithValue("@CATEGORY", drug.Category ?? string.Empty);
            command.Parameters.AddWithValue("@TOXITICY", drug.Toxiticy ?? string.Empty);
            command.Parameters.AddWithValue("@DEPENDENCE", drug.Dependence ?? string.Empty);
            command.Parameters.AddWithValue("@OTHERNAMES", drug.OtherNames ?? string.Empty);
            command.Parameters.AddWithValue("@STARTDATE", Functions.IsDefaultDate(drug.StartDate) ? DBNull.Value : (object)drug.StartDate);
            command.Parameters.AddWithValue("@ENDDATE", Functions.IsDefaultDate(drug.EndDate) ? DBNull.Value : (object)drug.EndDate);
            command.Parameters.AddWithValue("@OBSERVACIONES", drug.Observaciones ?? string.Empty);
            command.Parameters.AddWithValue("@ISDELETED", drug.IsDeleted);
            command.Parameters.AddWithValue("@DRUGID", drug.Id);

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

            return drug;
        }

        /// <summary>
        /// Soft delete: the row keeps its data with ISDELETED 1 and drops out of every query here,
        /// including the used-name and category lists.
        /// </summary>
        public override void Remove(Drug drug)
        {
            drug.IsDeleted = 1;
            Save(drug);
        }

        /// <summary>
        /// Writes only DRUGID, PACIENTEID and NAME; category, dates, notes and the other fields
        /// reach the row only when Save is called with the returned Id.
        /// </summary>
        public override Drug Add(Drug drug)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            // GEN_ID advances TBL_DRUG_ID_GEN by one outside the insert's transaction. Firebird
            // does not roll generators back, so an insert that fails afterwards leaves a gap in
            // the ids.
            var command = new FbCommand("SELECT GEN_ID(TBL_DRUG_ID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = CommandType.Text
            };

            try
            {
                var reader = command.ExecuteReader();
                // If the generator query returns no row, nothing is inserted and the drug comes
                // back with its Id unchanged.
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    // The reader is closed before the insert runs on the same connection.
                    reader.Close();

                    var transaction = cvSecurity.Connection.BeginTransaction();
                    command = new FbCommand("INSERT INTO TBL_DRUG (DRUGID, PACIENTEID, NAME) VALUES (@DRUGID, @PACIENTEID, @NAME);", cvSecurity.Connection, transaction)
                    {
                        CommandType = CommandType.Text
                    };
                    command.Parameters.AddWithValue("@DRUGID", id);
                    command.Parameters.AddWithValue("@PACIENTEID", drug.PacienteId);
                    command.Parameters.AddWithValue("@NAME", drug.Name ?? string.Empty);

                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // Set only after the commit, so a failed insert leaves the entity's Id as it
                    // was.
                    drug.Id = id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return drug;
        }

        public List<Drug> GetByPacienteId(int pacienteId)
        {
            var parameters = new List<FbParameter> { new FbParameter("@PACIENTEID", pacienteId) };
            // Ordered by DRUGID, which follows the order in which Add reserved the ids.
            var dataSet = GetDataSet("SELECT * FROM TBL_DRUG WHERE PACIENTEID = @PACIENTEID AND ISDELETED = 0 ORDER BY DRUGID;", parameters);
            var drugs = new List<Drug>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                drugs.Add(Get(row));
            }

            return drugs;
        }

        /// <summary>
        /// Distinct drug names (column NAME) entered for the patients the user can see.
        /// </summary>
        public DataSet GetUsedDrugNamesByUserId(int userId)
        {
            // Example: if user 7 is the user of medico 3, and TBL_PACIENTE_ACCESO links user 7 to
            // medico 5, the names come from live drugs of live patients of medicos 3 and 5.
            // DISTINCT lists each name once, however many patients use it.
            var sql = @"SELECT DISTINCT d.NAME
                FROM        TBL_DRUG d
                                INNER JOIN TBL_PACIENTE p
                                    ON d.PACIENTEID = p.PACIENTEID
                                    AND p.ISDELETED = 0
                WHERE       d.ISDELETED = 0
                            AND d.NAME IS NOT NULL AND d.NAME <> ''
                            AND " + UserPacientesFilter + @"
                ORDER BY    d.NAME;";

            // Returns the raw DataSet with the single column NAME, not Drug entities.
            return GetDataSet(sql, UserParameters(userId));
        }

        /// <summary>
        /// Distinct drug categories (column CATEGORY) entered for the patients the user can see.
        /// </summary>
        public DataSet GetUsedDrugCategoriesByUserId(int userId)
        {
            // Same query shape as the names list, on CATEGORY instead; NULL and empty categories
            // are left out.
            var sql = @"SELECT DISTINCT d.CATEGORY
                FROM        TBL_DRUG d
                                INNER JOIN TBL_PACIENTE p
                                    ON d.PACIENTEID = p.PACIENTEID
                                    AND p.ISDELETED = 0
                WHERE       d.ISDELETED = 0
                            AND d.CATEGORY IS NOT NULL AND d.CATEGORY <> ''
                            AND " + UserPacientesFilter + @"
                ORDER BY    d.CATEGORY;";

            return GetDataSet(sql, UserParameters(userId));
        }

        private static IList<FbParameter> UserParameters(int userId)
        {
            return new List<FbParameter>
            {
                new FbParameter("@USUARIOID", userId),
                new FbParameter("@USUARIOID2", userId)
            };
        }
    }
}
