/*
 * Loads and stores report categories in the LK_REPORTE_CAT table. Get(int) and Get() build queries
 * that filter on ISDELETED = 0, run them through GetDataSet, and hand each row to Get(DataRow).
 * Writes create a connection per call: Add reserves a key from LK_REPORTE_CATID_GEN and inserts
 * the category, Save rewrites the category and deleted flag for an existing key, and Remove sets
 * the flag to 1 and saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using CV.Core.Entities;


namespace CV.Data.DataProvider
{
	public class ReporteCategoriaDataProvider : BaseDataProvider<ReporteCategoria>
	{
        #region IDataProvader<Categoria, int> Members

        public override ReporteCategoria Get(DataRow row)
        {
            ReporteCategoria item = new ReporteCategoria();
            // Unlike the deleted flag below, the key is unboxed directly to int, so the DataRow
            // value must be a boxed int or the cast throws.
            item.Id = (int)row["REPORTECATID"];
            item.Categoria = row["CATEGORIA"].ToString();
			
			// A null or unconvertible creation date is replaced by the parsed
			// Functions.DefaultDate so the row still loads.
			try
			{
				item.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
			}
			catch 
			{			 
				item.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
			}

			// ISDELETED is read as a short; a null value leaves IsDeleted at the entity's initial
			// value.
			if (!Convert.IsDBNull(row["ISDELETED"]))
			{
				item.IsDeleted = (int)((short)row["ISDELETED"]);
			}

            return item;
        }

        public override ReporteCategoria Get(int id)
        {
            string query = "SELECT FIRST 1 * FROM LK_REPORTE_CAT " +
                            "WHERE REPORTECATID = " + id + " AND ISDELETED = 0;";

            DataSet ds = this.GetDataSet(query);
            ReporteCategoria item = new ReporteCategoria();
            // If nothing matches, the caller receives a new, unpopulated ReporteCategoria instead
            // of null, so check its fields rather than testing for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                item = this.Get(ds.Tables[0].Rows[0]);
            }
            return item;
        }

        public override IList<ReporteCategoria> Get()
        {
            DataSet ds = this.GetDataSet("SELECT * FROM LK_REPORTE_CAT WHERE ISDELETED = 0;");
            List<ReporteCategoria> mall = new List<ReporteCategoria>();
            // An empty result gives an empty list.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ReporteCategoria item = this.Get(row);
                    mall.Add(item);
                }
            }

            return mall;
        }

        public override ReporteCategoria Save(ReporteCategoria reporteCategoria)
        {
            // Without an Id there is no row to update, so the item is returned without touching
            // the database.
            if (reporteCategoria.Id == 0)
            {
                return reporteCategoria;
            }            

            const string update = @"UPDATE    LK_REPORTE_CAT 	  
                SET 	    CATEGORIA           = @CATEGORIA,                            
                            ISDELETED           = {0}
                WHERE       REPORTECATID        = {1};";

            string categoria = Functions.RemoveSpecialCharacters(reporteCategoria.Categoria);

            // {0} takes IsDeleted and {1} the Id; Id 3 with IsDeleted 0 yields ISDELETED = 0 WHERE
            // REPORTECATID = 3, while CATEGORIA goes in as a parameter.
            string query = string.Format(update,
                                            reporteCategoria.IsDeleted, 
                                            reporteCategoria.Id);
                                        
            CvSecurity cvs = new CvSecurity();
            cvs.Connect(CvSecurity.Database.MiConsultorio);
            FbTransaction tr = cvs.Connection.BeginTransaction();

            FbCommand cmd = new FbCommand(query, cvs.Connection, tr);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@CATEGORIA", categoria);

            try
            {
                cmd.ExecuteNonQuery();
                tr.Commit();
                tr.Dispose();
            }

            finally
            {
                // Disconnect runs even when the update throws, so the exception reaches the caller
                // after the connection is closed.
                cvs.Disconnect();
            }			
            return reporteCategoria;
        }


        public override void Remove(ReporteCategoria reporteCategoria)
        {
            // Remove goes through Save, so an Id of 0 makes it a no-op; the category text is
            // written again along with the flag.
            reporteCategoria.IsDeleted = 1;
            this.Save(reporteCategoria);
        }

        public override ReporteCategoria Add(ReporteCategoria reporteCategoria)
        {
			CvSecurity cvs = new CvSecurity();
			cvs.Connect(CvSecurity.Database.MiConsultorio);
            FbCommand cmd1 = new FbCommand("SELECT GEN_ID(LK_REPORTE_CATID_GEN,1) AS ID " +
                                      "FROM rdb$database; ", cvs.Connection);
            cmd1.CommandType = CommandType.Text;

            try
            {
                FbDataReader reader = cmd1.ExecuteReader();
                if (reader.Read())
                {
                    int id = Convert.ToInt32(reader["ID"]);
                    // Closing the reader frees the connection for the insert command that follows.
                    reader.Close();

                    const string insertInto = @"INSERT INTO LK_REPORTE_CAT (REPORTECATID, CATEGORIA) 
                                        VALUES ({0}, @CATEGORIA);";

                    string categoria = Functions.RemoveSpecialCharacters(reporteCategoria.Categoria);

                    string query = string.Format(insertInto,
                                                    id);

                    FbTransaction tr = cvs.Connection.BeginTransaction();

                    cmd1 = new FbCommand(query, cvs.Connection, tr);                    
                    cmd1.CommandType = CommandType.Text;
                    cmd1.Parameters.AddWithValue("@CATEGORIA", categoria);
                    cmd1.ExecuteNonQuery();
                    tr.Commit();
                    tr.Dispose();
                    // Only the key and category are inserted; the id is copied back after the
                    // commit, and stays unchanged when the generator returned no row.
                    reporteCategoria.Id = id;
                }
            }
            finally
            {
                cvs.Disconnect();
            }
            return reporteCategoria;
        }
        #endregion
    }
}
