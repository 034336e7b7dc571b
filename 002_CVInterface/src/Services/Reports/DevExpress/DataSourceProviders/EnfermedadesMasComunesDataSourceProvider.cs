/*
 * Lists the diagnosis codes a doctor recorded most often in a date range, each with how many times
 * it was diagnosed. Get builds the SQL, optionally limited to the first N codes, and binds the
 * doctor and date parameters. It runs the query through ExecuteQuery and maps each ENFERMEDAD and
 * COUNT pair to an EnfermedadComun, keeping the query's most-frequent-first order.
 */
using CV.Data;
using CV.Interface.Services.Models;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public class EnfermedadesMasComunesDataSourceProvider : DataSourceProviderBase
    {
        public IEnumerable<EnfermedadComun> Get(int medicoId, DateTime startDate, DateTime endDate, int? top)
        {
            var sql = GetSql(top);
            FbParameter[] parameters = GetParameters(medicoId, startDate, endDate);

            var ds = ExecuteQuery(sql, parameters);

            var reportRows = ds.Tables["TABLE"].Rows;
            var reportSource = new List<EnfermedadComun>();
            foreach (DataRow row in reportRows)
            {
                // ENFERMEDAD holds the cie value of the catalog entry. An empty range gives an
                // empty list.
                var model = new EnfermedadComun
                {
                    Enfermedad = row["ENFERMEDAD"].ToString(),
                    Count = Convert.ToInt32(row["COUNT"])
                };

                reportSource.Add(model);
            }

            return reportSource;
        }

        private DataSet GetDatesetSource(int medicoId, DateTime startDate, DateTime endDate, int? top)
        {
            var sql = GetSql(top);
            sql = string.Format(sql, medicoId);
            FbParameter[] parameters = GetParameters(medicoId, startDate, endDate);

            return ExecuteQuery(sql, parameters);
        }

        /// <summary>
        /// The {0} slot in the text becomes 'FIRST n' when top has a value and disappears
        /// otherwise. So top = 5 returns only the five most frequent codes, while null returns all
        /// of them. Because the text goes through string.Format, any literal brace added to it must
        /// be doubled.
        /// </summary>
        private static String GetSql(int? top)
        {
            var takeCount = string.Empty;

            // A diagnosis counts only when the diagnosis, its catalog entry and its consultation
            // are all not deleted. The doctor is taken from the consultation, and the range is
            // tested on the diagnosis date, not the consultation date.
            var sql = @"with rawData as
                    (
                    select		cie
                    from		lk_cie l
				                    inner join tbl_enfermedad e
                	                    on l.cieid = e.cieid
                                    inner join tbl_consulta c
                	                    on e.consultaId =  c.consultaId
                    where 		e.ISDELETED = 0
                                and l.ISDELETED = 0
                                and c.ISDELETED = 0
                                and c.medicoId = @MEDICOID
			                    and e.fechadediagnostico >= @STARTDATE and e.fechadediagnostico <= @ENDDATE
                    )
                    select		{0} 
                                cie as ""ENFERMEDAD""
			                    , count(cie) as ""COUNT""
                    from 		rawData
                    group by 	cie            
                    order by 	count(cie) desc;";

            takeCount = !top.HasValue ? string.Empty : $"FIRST {top.Value}";

            sql = string.Format(sql, takeCount);
            return sql;
        }

        /// <summary>
        /// The names match the @ placeholders in the query; both dates are sent as DATE values.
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
