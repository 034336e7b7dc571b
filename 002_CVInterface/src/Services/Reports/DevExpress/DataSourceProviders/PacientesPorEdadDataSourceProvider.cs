/*
 * Counts the patients a doctor registered in a date range, grouped by age bracket. Get holds the
 * whole query, binds the doctor and date parameters through GetParameters and runs it with
 * ExecuteQuery. It maps each row to a LabelCountModel whose Label is the bracket text, Label2 its
 * numeric code and Count the number of patients.
 */
using CV.Interface.Services.Models;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public class PacientesPorEdadDataSourceProvider : DataSourceProviderBase
    {
        public IEnumerable<LabelCountModel> Get(int medicoId, DateTime startDate, DateTime endDate)
        {
            // rawData keeps only the doctor's non-deleted patients with a non-empty EDAD whose
            // creation date, not a consultation date, lies in the range, and casts EDAD to
            // INTEGER. summary maps each age to a bracket and to that bracket's lower bound: 30
            // gives '25-54 años' and 25, and 70 gives '65 años en adelante' and 65. A negative age
            // matches no branch and keeps its own value as both label and code. Sorting by label
            // text puts the five brackets in age order because each label starts with its lower
            // bound. Brackets without patients produce no row.
            var sql = @"with rawData as
                            (
                            SELECT 		CAST(EDAD as INTEGER) AS ""EDAD""
                            FROM 		TBL_PACIENTE
                            WHERE 		EDAD IS NOT NULL
                                        AND EDAD <> ''
                                        AND FECHADECREACION >= @STARTDATE AND FECHADECREACION <= @ENDDATE
                                        AND MEDICOID = @MEDICOID                                                                                                                      
                                        AND ISDELETED = 0
                            ), summary as
                            (
                            SELECT		CASE 
                                            WHEN EDAD >= 0 AND EDAD <= 14 THEN '0-14 años'
                                            WHEN EDAD >= 15 AND EDAD <= 24 THEN '15-24 años'
                                            WHEN EDAD >= 25 AND EDAD <= 54 THEN '25-54 años'
                                            WHEN EDAD >= 55 AND EDAD <= 64 THEN '55-64 años'
                                            WHEN EDAD >= 65 THEN '65 años en adelante'
                                            ELSE EDAD
                                        END as ""AGEGROUP""
                                        , CASE 
                                            WHEN EDAD >= 0 AND EDAD <= 14 THEN 0
                                            WHEN EDAD >= 15 AND EDAD <= 24 THEN 15
                                            WHEN EDAD >= 25 AND EDAD <= 54 THEN 25
                                            WHEN EDAD >= 55 AND EDAD <= 64 THEN 55
                                            WHEN EDAD >= 65 THEN 65
                                            ELSE EDAD
                                        END as ""AGECODE""
                            FROM		rawData

                            )
                            SELECT		AGEGROUP
                                        , COUNT(AGEGROUP) as ""COUNT""
                                        , AGECODE
                            FROM		summary                            
                            GROUP BY	AGEGROUP
                                        , AGECODE
                            ORDER BY 	AGEGROUP;";

            FbParameter[] parameters = GetParameters(medicoId, startDate, endDate);
            var ds = ExecuteQuery(sql, parameters);

            var reportRows = ds.Tables["TABLE"].Rows;
            var reportSource = new List<LabelCountModel>();
            foreach (DataRow row in reportRows)
            {
                var model = new LabelCountModel()
                {
                    Label = row["AGEGROUP"].ToString(),
                    Label2 = Convert.ToInt32(row["AGECODE"].ToString()),
                    Count = Convert.ToInt32(row["COUNT"])
                };

                reportSource.Add(model);
            }

            return reportSource;
        }

        /// <summary>
        /// The names match the @ placeholders; both dates are sent as DATE values.
        /// </summary>
        private static FbParameter[] GetParameters(int medicoId, DateTime startDate, DateTime endDate)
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
