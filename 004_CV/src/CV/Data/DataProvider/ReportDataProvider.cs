/*
 * Maps TBL_REPORT rows to Report entities and persists them in the MiConsultorio database. Reads
 * go through GetDataSet and the row mapper Get(DataRow). Inserts and updates call the
 * SP_REPORT_INS and SP_REPORT_UPD stored procedures inside a transaction, while Remove deletes the
 * row outright instead of setting ISDELETED. The extra Get overload looks up one report by report
 * number, entity type and entity id through DataAccessHelper, so the entity type can be bound as a
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    public class ReportDataProvider : BaseDataProvider<Report>
    {
        /// <summary>
        /// REPORTEID must be a 16-bit integer, and ID and ENTITYID must be 32-bit integers, since
        /// they are cast directly and a null or other type throws. The REPORT column becomes the
        /// Design text. A FECHADECREACION that is null or can't be converted falls back to
        /// Functions.DefaultDate.
        /// </summary>
        public override Report Get(DataRow row)
        {
            Report reporte = new Report();
            reporte.Id = (int)row["ID"];
            reporte.ReporteId = (short)row["REPORTEID"];
            reporte.EntityType = row["ENTITYTYPE"].ToString();           
            reporte.EntityId = (int)row["ENTITYID"];
            reporte.Design = row["REPORT"].ToString();
            try { reporte.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]); }
            catch { reporte.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate); }
            if (!Convert.IsDBNull(row["ISDELETED"])) { reporte.IsDeleted = (short)row["ISDELETED"]; }
            return reporte;

        }
        /// <summary>
        /// A missing or soft-deleted row yields a new Report with Id 0, not null.
        /// </summary>
        public override Report Get(int id)
        {
            string sql = string.Format("SELECT FIRST 1 * FROM TBL_REPORT WHERE ID = {0} AND ISDELETED = 0;", id);
            DataSet ds = GetDataSet(sql);
            Report report = new Report();
            if (ds.Tables[0].Rows.Count > 0)
            {
                report = Get(ds.Tables[0].Rows[0]);
            }
            return report;
        }
        public override IList<Report> Get()
        {
            // Soft-deleted reports are skipped, and an empty table gives an empty list.
            DataSet ds = GetDataSet("SELECT * FROM TBL_REPORT WHERE ISDELETED = 0;");
            List<Report> reportes = new List<Report>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    Report report = Get(r);
                    reportes.Add(report);
                }
            }

            return reportes;
        }
        public override Report Save(Report report)
        {
            // Id 0 means the report was never added, so nothing is sent to the procedure.
            if(report.Id == 0) { return report; }

            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
            // The procedure receives the id, report number, entity type, entity id, design and
            // version; the entity's IsDeleted value is not among them.
            FbCommand cmd = new FbCommand("SP_REPORT_UPD", cvSecurity.Connection) { CommandType = CommandType.StoredProcedure,Transaction = transaction };

            FbParameter idParameter = new FbParameter() { ParameterName = "@ID", FbDbType = FbDbType.Integer, Value = report.Id, Direction = ParameterDirection.Input };
            FbParameter reporteIdParameter = new FbParameter() { ParameterName = "@REPORTEID", FbDbType = FbDbType.SmallInt, Value = report.ReporteId, Direction = ParameterDirection.Input };
            FbParameter entityTypeParameter = new FbParameter() { ParameterName = "@ENTITYTYPE", FbDbType = FbDbType.VarChar, Size=100, Value = report.EntityType, Direction = ParameterDirection.Input };      
            FbParameter entityIdParameter = new FbParameter() { ParameterName = "@ENTITYID", FbDbType = FbDbType.Integer, Value = report.EntityId, Direction = ParameterDirection.Input };
            FbParameter designParameter = new FbParameter() { ParameterName = "@REPORT", FbDbType = FbDbType.Text, Value = report.Design, Direction = ParameterDirection.Input };
            FbParameter versionParameter = new FbParameter() { ParameterName = "@VERSION", FbDbType = FbDbType.SmallInt, Value = report.Version, Direction = ParameterDirection.Input };

            cmd.Parameters.Add(idParameter);
            cmd.Parameters.Add(reporteIdParameter);
            cmd.Parameters.Add(entityTypeParameter);      
            cmd.Parameters.Add(entityIdParameter);
            cmd.Parameters.Add(designParameter);
            cmd.Parameters.Add(versionParameter);
            // On failure the commit is skipped and the connection is still closed.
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
            return report;
        }
        /// <summary>
        /// Unlike LicenseCheckDataProvider, this is a hard delete and the row leaves the table. Id
        /// 0 returns at once without connecting.
        /// </summary>
        public override void Remove(Report report)
        {
            if(report.Id == 0) { return; }

            string query = string.Format("DELETE FROM TBL_REPORT WHERE ID = {0};", report.Id);
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
            FbCommand cmd = new FbCommand(query, cvSecurity.Connection,transaction) { CommandType = CommandType.Text };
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
        }
        public override Report Add(Report report)
        {
            CvSecurity cvSecurity = new CvSecurity();

            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = cvSecurity.Connection.BeginTransaction();
            FbCommand cmd = new FbCommand("SP_REPORT_INS", cvSecurity.Connection) { CommandType = CommandType.StoredProcedure, Transaction = transaction };

            FbParameter reporteIdParameter = new FbParameter() { ParameterName = "@REPORTEID", FbDbType = FbDbType.SmallInt, Value = report.ReporteId, Direction = ParameterDirection.Input };
            FbParameter entityTypeParameter = new FbParameter() { ParameterName = "@ENTITYTYPE", FbDbType = FbDbType.VarChar, Size=100, Value = report.EntityType, Direction = ParameterDirection.Input };            
            FbParameter entityIdParameter = new FbParameter() { ParameterName = "@ENTITYID", FbDbType = FbDbType.Integer, Value = report.EntityId, Direction = ParameterDirection.Input };
            FbParameter designParameter = new FbParameter() { ParameterName = "@REPORT", FbDbType = FbDbType.Text, Value = report.Design, Direction = ParameterDirection.Input };
            FbParameter versionParameter = new FbParameter() { ParameterName = "@VERSION", FbDbType = FbDbType.SmallInt, Value = report.Version, Direction = ParameterDirection.Input };
            // The procedure returns the new key through this output parameter. It is read after
            // the commit and cast to int, so its value must be a 32-bit integer.
            FbParameter idParameter = new FbParameter() { ParameterName = "@ID", FbDbType = FbDbType.Integer, Direction = ParameterDirection.Output };

            cmd.Parameters.Add(reporteIdParameter);
            cmd.Parameters.Add(entityTypeParameter);        
            cmd.Parameters.Add(entityIdParameter);
            cmd.Parameters.Add(designParameter);
            cmd.Parameters.Add(versionParameter);         
            cmd.Parameters.Add(idParameter);
            try
            {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
                report.Id = (int)idParameter.Value;
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return report;
        }

        public Report Get(int usuarioId, int reporteId, string entityType)
        {
            string sql = string.Format("SELECT FIRST 1 * FROM TBL_REPORT WHERE REPORTEID = {0} AND ENTITYTYPE = @ENTITYTYPE AND ENTITYID ={1};", reporteId, usuarioId);
            // The entity type is bound as a parameter rather than formatted into the SQL, and null
            // is sent as an empty string rather than as NULL.
            FbParameter entityTypeParameter = new FbParameter() { ParameterName = "@ENTITYTYPE", FbDbType = FbDbType.VarChar, Size = 100, Value = entityType ?? string.Empty, Direction = ParameterDirection.Input };
            // DataAccessHelper runs this as text because the statement does not start with SP_ or
            // RP_.
            DataSet ds = DataAccessHelper.GetDataSet(sql, new List<FbParameter> { entityTypeParameter });
            if (ds.Tables[0].Rows.Count > 0)
            {
                return Get(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }
    }
}
