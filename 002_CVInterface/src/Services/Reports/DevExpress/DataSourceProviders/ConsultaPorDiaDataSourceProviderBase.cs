/*
 * Maps a per-day count query into a list of PacientesPorDia items. A derived class supplies the
 * SQL through GetSql. GetReportSource builds Firebird parameters for the doctor id and date range,
 * runs the query with the inherited ExecuteQuery and turns each row of the table named "TABLE"
 * into one item. The query must return columns DAY and COUNT. Unlike in the amount-based base
 * class, the parameter builder here is protected, so derived classes can reuse it for their own
 * queries.
 */
using CV.Interface.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public abstract class ConsultaPorDiaDataSourceProviderBase : DataSourceProviderBase
    {
        protected abstract string GetSql();

        /// <summary>
        /// Row order from the query is kept, and a query with no rows gives an empty list.
        /// </summary>
        public IEnumerable<PacientesPorDia> GetReportSource(int medicoId, DateTime startDate, DateTime endDate)
        {

            //run the query
            var sql = GetSql();
            var parameters = GetParameters(medicoId, startDate, endDate);
            DataSet dataSet = this.ExecuteQuery(sql, parameters);

            // projection and mapping
            List<PacientesPorDia> results = new List<PacientesPorDia>();
            foreach (DataRow row in dataSet.Tables["TABLE"].Rows)
            {
                // DAY is converted to text and reformatted for the current culture. COUNT goes
                // through Convert.ToInt32, so a NULL count, or one beyond the Int32 range, would
                // throw.
                var item = new PacientesPorDia
                {
                    Day = _dateTimeFormatter.ToCurrentCulture(row["DAY"].ToString()),
                    Count = Convert.ToInt32(row["COUNT"])
                };
                results.Add(item);
            }

            return results;

        }

        /// <summary>
        /// Builds a new array on each call: STARTDATE and ENDDATE as Firebird DATE, and MEDICOID as
        /// an integer, all input parameters.
        /// </summary>
        protected FirebirdSql.Data.FirebirdClient.FbParameter[] GetParameters(int medicoId, DateTime startDate, DateTime endDate)
        {
            var dtStartDate = new FirebirdSql.Data.FirebirdClient.FbParameter
            {
                ParameterName = "STARTDATE",
                FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date,
                Direction = System.Data.ParameterDirection.Input,
                Value = startDate
            };

            var dtEndDate = new FirebirdSql.Data.FirebirdClient.FbParameter
            {
                ParameterName = "ENDDATE",
                FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date,
                Direction = System.Data.ParameterDirection.Input,
                Value = endDate
            };

            var dtMedicoId = new FirebirdSql.Data.FirebirdClient.FbParameter
            {
                ParameterName = "MEDICOID",
                FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer,
                Direction = System.Data.ParameterDirection.Input,
                Value = medicoId
            };

            return new FirebirdSql.Data.FirebirdClient.FbParameter[] { dtStartDate, dtEndDate, dtMedicoId };
        }
    }
}
