/*
 * Runs one SQL statement or stored procedure against the MiConsultorio database and returns every
 * result table in a DataSet. Each call opens its own connection and disconnects in the finally
 * block, even when the query throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;


namespace CV.Data.DataProvider
{
    public class DataAccessHelper
    {
        public static DataSet GetDataSet(string sql, IList<FbParameter> parameters)
        {            
            DataSet dataSet = new DataSet();
            CvSecurity cvSecurity = new CvSecurity();
            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

                // The name prefix picks the command type: "SP_REPORT_UPD" runs as a stored
                // procedure, while "SELECT FIRST 1 ..." runs as plain text.
                CommandType commandType = sql.StartsWith("SP_") || sql.StartsWith("RP_") ? CommandType.StoredProcedure : CommandType.Text;
                FbCommand cmd = new FbCommand(sql, cvSecurity.Connection) { CommandType = commandType };

                if (parameters.Count > 0)
                {
                    foreach (FbParameter param in parameters)
                    {
                        cmd.Parameters.Add(param);
                    } 
                }

                FbDataAdapter da = new FbDataAdapter(cmd);
                da.Fill(dataSet);
                
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return dataSet;
        }
    }
}
