/*
 * Lists the medicines a doctor prescribed most often in a date range, each labelled by name and
 * presentation with its prescription count. Get builds the SQL, optionally capped to the first N
 * medicines, and binds the doctor and date parameters. It runs the query through ExecuteQuery and
 * maps each MEDICAMENTO and COUNT pair to a MedicamentoRecetado, in the query's
 * most-frequent-first order.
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
    public class MedicamentosMasRecetadosDataSourceProvider : DataSourceProviderBase
    {
        public IEnumerable<MedicamentoRecetado> Get(int medicoId, DateTime startDate, DateTime endDate, int? top)
        {
            var sql = GetSql(top);
            FbParameter[] parameters = GetParameters(medicoId, startDate, endDate);

            var ds = ExecuteQuery(sql, parameters);

            var reportRows = ds.Tables["TABLE"].Rows;
            var reportSource = new List<MedicamentoRecetado>();
            foreach (DataRow row in reportRows)
            {
                // A null label reads as an empty string. An empty range yields an empty list.
                var model = new MedicamentoRecetado
                {
                    Medicamento = row["MEDICAMENTO"].ToString(),
                    Count = Convert.ToInt32(row["COUNT"])
                };

                reportSource.Add(model);
            }

            return reportSource;
        }

        private DataSet GetDatasetSource(int medicoId, DateTime startDate, DateTime endDate, int? top)
        {
            var sql = GetSql(top);
            sql = string.Format(sql, medicoId);
            FbParameter[] parameters = GetParameters(medicoId, startDate, endDate);

            return ExecuteQuery(sql, parameters);
        }

        /// <summary>
        /// The {0} slot becomes 'FIRST n' when top has a value and is removed otherwise. So top =
        /// 10 keeps the ten most prescribed medicines, and null keeps all. Any literal brace added
        /// to the text must be doubled because it passes through string.Format.
        /// </summary>
        private static String GetSql(int? top)
        {
            var takeCount = string.Empty;

            // The label joins MEDICAMENTO, ' | ' and PRESENTACION. In Firebird a null part makes
            // the whole label null, and count(medicamento) skips nulls, so such rows form one
            // group with a count of 0. The range is tested on the consultation date, with the
            // upper bound cast to DATE so consultations at any time on the end day are included.
            var sql = @"with rawData as
                        (
                        select		lm.MEDICAMENTO || ' | ' || lm.PRESENTACION as medicamento
                        from		tbl_medicamento tm
                                        inner join lk_medicamento lm
                                            on tm.MEDICAMENTOID = lm.MEDICAMENTOID
                                        inner join tbl_consulta c
                                            on tm.consultaId =  c.consultaId
                        where 		tm.ISDELETED = 0
                                    and lm.ISDELETED = 0
                                    and c.ISDELETED = 0
                                    and c.medicoId = @MEDICOID
                                    and c.fechadeconsulta >= @STARTDATE and cast(c.fechadeconsulta as date) <= @ENDDATE
                        )
                        select	    {0} 
                                    medicamento as ""MEDICAMENTO""
                                    , count(medicamento) as ""COUNT""
                        from 		rawData
                        group by 	medicamento            
                        order by 	count(medicamento) desc;";

            takeCount = !top.HasValue ? string.Empty : $"FIRST {top.Value}";

            sql = string.Format(sql, takeCount);
            return sql;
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
