/*
 * Maps TBL_LICENSE_CHECK rows to LicenseCheck entities and writes them back to the MiConsultorio
 * database. Reads go through the inherited GetDataSet and the row mapper Get(DataRow), while
 * writes open their own connection and transaction. Creating a record takes two calls: Add
 * reserves an ID and inserts a row holding only that ID, then Save fills the other columns.
 * ISDELETED acts as a soft-delete flag, so Remove leaves the row in the table, and the ID lookup,
 * the full list and the last-check query all skip rows that carry the flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    public class LicenseCheckDataProvider : BaseDataProvider<LicenseCheck>
    {

        /// <summary>
        /// Builds an entity from one row, and ID must not be null. CHECKDATE and FECHADECREACION
        /// fall back to Functions.DefaultDate when the value is null or can't be converted, and
        /// null flags keep the entity's defaults.
        /// </summary>
        public override LicenseCheck Get(DataRow row)
        {
            LicenseCheck licenseCheck = new LicenseCheck();
            licenseCheck.Id = (int)row["ID"];
            licenseCheck.Message = row["MESSAGE"].ToString().Trim();
            licenseCheck.Reason = row["REASON"].ToString().Trim();  
            try { licenseCheck.CheckDate = Convert.ToDateTime(row["CHECKDATE"]); }
            catch { licenseCheck.CheckDate = DateTime.Parse(Functions.DefaultDate); }
            if (!Convert.IsDBNull(row["SUCCESSFULCHECK"])) { licenseCheck.SuccessfulCheck = Convert.ToBoolean(row["SUCCESSFULCHECK"]); }
            if (!Convert.IsDBNull(row["ISVALID"])) { licenseCheck.IsValid = Convert.ToBoolean(row["ISVALID"]); }
            try { licenseCheck.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]); }
            catch { licenseCheck.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate); }
            // The direct short cast requires ISDELETED to come back as a 16-bit integer; any other
            // numeric type throws InvalidCastException.
            if (!Convert.IsDBNull(row["ISDELETED"])) { licenseCheck.IsDeleted = (short)row["ISDELETED"]; }
            return licenseCheck;

        }
        /// <summary>
        /// The id is formatted into the SQL as an integer. A missing or soft-deleted row yields a
        /// new LicenseCheck rather than null, so an Id of 0 marks a miss.
        /// </summary>
        public override LicenseCheck Get(int id)
        {
            string sql = string.Format("SELECT FIRST 1 * FROM TBL_LICENSE_CHECK WHERE ID = {0} AND ISDELETED = 0;", id);
            DataSet ds = GetDataSet(sql);
            LicenseCheck licenseCheck = new LicenseCheck();
            if (ds.Tables[0].Rows.Count > 0)
            {
                licenseCheck = Get(ds.Tables[0].Rows[0]);
            }
            return licenseCheck;
        }
        public override IList<LicenseCheck> Get()
        {
            // Soft-deleted rows are excluded, and an empty table gives an empty list, never null.
            DataSet ds = GetDataSet("SELECT * FROM TBL_LICENSE_CHECK WHERE ISDELETED = 0;");
            List<LicenseCheck> licenseChecks = new List<LicenseCheck>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    LicenseCheck licenseCheck = Get(r);
                    licenseChecks.Add(licenseCheck);
                }
            }

            return licenseChecks;
        }
        public override LicenseCheck Save(LicenseCheck licenseCheck)
        {
            // Id 0 means the row was never added, so nothing is written and the entity comes back
            // unchanged; Add must run first.
            if (licenseCheck.Id == 0) { return licenseCheck; }

            // FECHADECREACION is not in the SET list and ID only appears in the WHERE clause, so
            // Save never changes either of them.
            string sql = @"UPDATE    TBL_LICENSE_CHECK 	  
                SET 	    CHECKDATE = @CHECKDATE,
                            SUCCESSFULCHECK = @SUCCESSFULCHECK,
                            ISVALID = @ISVALID,  
                            MESSAGE = @MESSAGE,
                            REASON = @REASON,                                                     
                            ISDELETED = @ISDELETED
                WHERE       ID = @ID;";

            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
            FbCommand cmd = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };

            FbParameter checkDateParameter = new FbParameter() { ParameterName = "@CHECKDATE", FbDbType = FbDbType.Date, Value = licenseCheck.CheckDate, Direction = ParameterDirection.Input };
            FbParameter successFulCheckParameter = new FbParameter() { ParameterName = "@SUCCESSFULCHECK", FbDbType = FbDbType.Boolean, Value = licenseCheck.SuccessfulCheck, Direction = ParameterDirection.Input };
            FbParameter isValidParameter = new FbParameter() { ParameterName = "@ISVALID", FbDbType = FbDbType.Boolean, Value = licenseCheck.IsValid, Direction = ParameterDirection.Input };
            FbParameter messageParameter = new FbParameter() { ParameterName = "@MESSAGE", FbDbType = FbDbType.VarChar,  Size = 1000, Value = licenseCheck.Message, Direction = ParameterDirection.Input };
            FbParameter reasonParameter = new FbParameter() { ParameterName = "@REASON", FbDbType = FbDbType.VarChar, Size=100, Value = licenseCheck.Reason, Direction = ParameterDirection.Input };
            FbParameter isDeletedParameter = new FbParameter() { ParameterName = "@ISDELETED", FbDbType = FbDbType.SmallInt, Value = licenseCheck.IsDeleted, Direction = ParameterDirection.Input };
            FbParameter idParameter = new FbParameter() { ParameterName = "@ID", FbDbType = FbDbType.Integer, Value = licenseCheck.Id, Direction = ParameterDirection.Input };

            cmd.Parameters.Add(checkDateParameter);
            cmd.Parameters.Add(successFulCheckParameter);
            cmd.Parameters.Add(isValidParameter);
            cmd.Parameters.Add(messageParameter);
            cmd.Parameters.Add(reasonParameter);
            cmd.Parameters.Add(isDeletedParameter);
            cmd.Parameters.Add(idParameter);
            // If the update throws, the commit is skipped and the finally block still disconnects.
            try
            {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                cvSecurity.Disconnect();
            }
            return licenseCheck;
        }
        public override void Remove(LicenseCheck licenseCheck)
        {                
            // Soft delete: the flag is written through Save, so an entity with Id 0 is flagged in
            // memory only.
            licenseCheck.IsDeleted = 1;
            Save(licenseCheck);
        }
        public override LicenseCheck Add(LicenseCheck licenseCheck)
        {
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            // rdb$database holds one row, so this returns exactly one new value from the
            // generator. The generator advances even if the insert below fails.
            FbCommand cmd = new FbCommand("SELECT GEN_ID(TBL_LICENSE_CHECK_ID_GEN,1) AS ID FROM rdb$database; ", 
                cvSecurity.Connection) { CommandType = CommandType.Text };
            try
            {
                FbDataReader reader = cmd.ExecuteReader();
                // If no row comes back, no insert happens and the entity keeps its old Id.
                if (reader.Read())
                {
                    int id = Convert.ToInt32(reader["ID"]);
                    // Only the ID column is inserted; the caller's field values reach the table on
                    // a later Save.
                    string sql = string.Format(@"INSERT INTO TBL_LICENSE_CHECK (ID) 
                                        VALUES ({0});", id);

                    FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
                    cmd = new FbCommand(sql, cvSecurity.Connection, transaction);
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();
                    licenseCheck.Id = id;

                }

            }
            finally
            {
                cvSecurity.Disconnect();
            }
            return licenseCheck;
        }

        /// <summary>
        /// Returns the non-deleted successful check with the latest CHECKDATE, or an empty
        /// LicenseCheck with Id 0 when none exists. Failed checks are ignored even if they are
        /// newer.
        /// </summary>
        public LicenseCheck GetLastCheckDate()
        {
            DataSet ds = GetDataSet("SELECT FIRST 1 * FROM TBL_LICENSE_CHECK WHERE ISDELETED = 0 AND SUCCESSFULCHECK = 1 ORDER BY CHECKDATE DESC;");            
            LicenseCheck licenseCheck = new LicenseCheck();

            if (ds.Tables[0].Rows.Count > 0)
            {
               licenseCheck = Get(ds.Tables[0].Rows[0]);
            }
            return licenseCheck;

        }
    }
}
