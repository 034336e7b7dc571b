/*
 * Turns a consultation count query, whose text each subclass returns from GetSql, into a list of
 * PacientesPorDatePart rows for one doctor and date range. GetReportSource takes the SQL, builds
 * the three named parameters and runs both through the inherited ExecuteQuery. It then copies each
 * result row's DAY and COUNT columns into a model. Every subclass query must therefore alias its
 * output with exactly those names and use the @STARTDATE, @ENDDATE and @MEDICOID placeholders.
 */
using System;
using System.Collections.Generic;
using CV.Data;
using CV.Data.Extensions;
using FirebirdSql.Data.FirebirdClient;
using CV.Interface.Services.Models;
using System.Data;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public abstract class ConsultaPorDatePartDataSourceProviderBase : ConsultaPorSourceProviderBase
    {
        public IEnumerable<PacientesPorDatePart> GetReportSource(int medicoId, DateTime startDate, DateTime endDate)
        {
            var sql = GetSql();
            FbParameter[] parameters = GetParameters(medicoId, startDate, endDate);

            var ds = ExecuteQuery(sql, parameters);

            var reportRows = ds.Tables["TABLE"].Rows;
            var reportSource = new List<PacientesPorDatePart>();
            foreach (DataRow row in reportRows)
            {
                // DAY is read as text whatever its SQL type. COUNT comes from COUNT(*) in the
                // subclass queries, so it is never null there. An empty result gives an empty
                // list.
                var model = new PacientesPorDatePart
                {
                    Day = row["DAY"].ToString(),
                    Count = Convert.ToInt32(row["COUNT"])
                };

                reportSource.Add(model);
            }

            return reportSource;
        }

        /// <summary>
        /// Both dates are sent as Firebird DATE values, so only their calendar day matters. A new
        /// array is built on every call.
        /// </summary>
        protected FbParameter[] GetParameters(int medicoId, DateTime startDate, DateTime endDate)
        {
            var startDateParam = new FbParameter()
            {
                ParameterName = "STARTDATE",
                FbDbType = FbDbType.Date,
                Direction = ParameterDirection.Input,
                Value = startDate
            };

            var endDateParam = new FbParameter()
            {
                ParameterName = "ENDDATE",
                FbDbType = FbDbType.Date,
                Direction = ParameterDirection.Input,
                Value = endDate
            };

            var medicoIdParam = new FbParameter()
            {
                ParameterName = "MEDICOID",
                FbDbType = FbDbType.Integer,
                Direction = ParameterDirection.Input,
                Value = medicoId
            };

            return new FbParameter[] { startDateParam, endDateParam, medicoIdParam };
        }
    }
}
