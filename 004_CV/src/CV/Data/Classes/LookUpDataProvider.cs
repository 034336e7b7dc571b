/*
 * Translates ids from the CV3 scheme into the current ids of the LK_TIPODESANGRE, LK_ALCOHOLISMO
 * and LK_TABAQUISMO tables in the MiConsultorio database. Each method builds a query on the
 * matching CV3_ column, opens its own connection through CvSecurity, fills a DataSet and
 * disconnects in a finally block. Each returns 0 when no row matches.
 */
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.Classes
{
    public class LookUpDataProvider
    {
        #region statics (methods)

        /// <summary>
        /// Returns TIPODESANGREID of the first row whose CV3_TIPODESANGREID equals the argument, or
        /// 0 when none does; a stored 0 is returned as is.
        /// </summary>
        public static int Cv3GetTipoDeSangreId(int cv3TipoDeSangreId)
        {
            var tipoDeSangreId = 0;
            // Create SQL statement
            string sSQL;

            sSQL = string.Empty +
                 "SELECT    TIPODESANGREID " +
                 "FROM      LK_TIPODESANGRE " +
                 "WHERE     CV3_TIPODESANGREID = " + cv3TipoDeSangreId;

            // Connect to database
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);



            // Create command
            var cmd = new FbCommand(sSQL, security.Connection) { CommandType = CommandType.Text };


            var tmpDs = new DataSet();
            var tmpAdapter = new FbDataAdapter(cmd);
            try
            {
                tmpAdapter.Fill(tmpDs);


                // Fill names its first result table "Table"; with several matches only the first
                // row is used.
                if (tmpDs.Tables["Table"].Rows.Count > 0)
                {
                    tipoDeSangreId = System.Convert.ToInt32(tmpDs.Tables["Table"].Rows[0]["TIPODESANGREID"]);
                }
            }
            finally
            {
                // Runs whether Fill succeeds or throws, so the connection is released on query
                // errors too.
                security.Disconnect();
            }

            return tipoDeSangreId;
        }

        
        /// <summary>
        /// Same lookup against LK_ALCOHOLISMO, except that a matched ALCOHOLISMOID of 0 is returned
        /// as 6; a missing CV3 id gives 0, while a row holding 0 gives 6.
        /// </summary>
        public static int Cv3GetAlcoholismoId(int cv3AlcoholismoId)
        {
            var alcoholismoId = 0;
            // Create SQL statement
            string sSQL;

            sSQL = string.Empty +
                 "SELECT    ALCOHOLISMOID " +
                 "FROM      LK_ALCOHOLISMO " +
                 "WHERE     CV3_ALCOHOLISMOID = " + cv3AlcoholismoId;

            // Connect to database
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);



            // Create command
            var cmd = new FbCommand(sSQL, security.Connection) { CommandType = CommandType.Text };


            var tmpDs = new DataSet();
            var tmpAdapter = new FbDataAdapter(cmd);
            try
            {
                tmpAdapter.Fill(tmpDs);


                if (tmpDs.Tables["Table"].Rows.Count > 0)
                {
                    alcoholismoId = System.Convert.ToInt32(tmpDs.Tables["Table"].Rows[0]["ALCOHOLISMOID"]);
                    if (alcoholismoId == 0)
                    {
                        alcoholismoId = 6;
                    }
                }
            }
            finally
            {
                security.Disconnect();
            }

            return alcoholismoId;
        }

        
        /// <summary>
        /// Same lookup against LK_TABAQUISMO; a matched TABAQUISMOID of 0 becomes 5, while no match
        /// returns 0.
        /// </summary>
        public static int Cv3GetTabaquismoId(int cv3TabaquismoId)
        {
            var tabaquismoId = 0;
            // Create SQL statement
            string sSQL;

            sSQL = string.Empty +
                 "SELECT    TABAQUISMOID " +
                 "FROM      LK_TABAQUISMO " +
                 "WHERE     CV3_TABAQUISMOID = " + cv3TabaquismoId;

            // Connect to database
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);



            // Create command
            var cmd = new FbCommand(sSQL, security.Connection) { CommandType = CommandType.Text };


            var tmpDs = new DataSet();
            var tmpAdapter = new FbDataAdapter(cmd);
            try
            {
                tmpAdapter.Fill(tmpDs);


                if (tmpDs.Tables["Table"].Rows.Count > 0)
                {
                    tabaquismoId = System.Convert.ToInt32(tmpDs.Tables["Table"].Rows[0]["TABAQUISMOID"]);
                    if (tabaquismoId == 0)
                    {
                        tabaquismoId = 5;
                    }
                }
            }
            finally
            {
                security.Disconnect();
            }

            return tabaquismoId;
        }
        #endregion
    }
}
