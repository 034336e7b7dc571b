/*
 * Builds report 11, a table of a doctor's patients who owe money over a date range, broken down by
 * charge type. Create stores the doctor id and dates in fields. GetReportSource then runs one
 * multi-step query through GetDatesetSource and maps each row into an AdeudosDePaciente item for
 * the report's data source. The query first picks patients whose credits minus debits in the range
 * fall below zero, then totals their ledger entries per charge type.
 */
using CV.Data.Extensions;
using CV.Interface.Reports;
using CV.Interface.Services.Models;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    public class PacientesConAdeudosReportProvider : ReportDataProviderBase
    {
        /// <summary>
        /// These hold the current request's range and doctor. Each Create call overwrites them, and
        /// GetParameters reads them.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        private int _medicoId;

        /// <summary>
        /// Claims only report id 11.
        /// </summary>
        public override bool CanHandle(int reportId)
        {
            return reportId == 11;
        }
        protected override XtraReport Create(ReportRequest request)
        {
            var consultorioId = request.ConsultorioId;
            _medicoId = request.MedicoId;
            // A date whose text form does not parse falls back to today.
            if (!DateTime.TryParse(request.StartDate.ToString(), out _startDate))
            {
                _startDate = DateTime.Today;
            }

            if (!DateTime.TryParse(request.EndDate.ToString(), out _endDate))
            {
                _endDate = DateTime.Today;
            }
            var report = new PacientesConAdeudos(GetTitle(), consultorioId, _startDate, _endDate);
            // The query runs only here, after the fields are set. An empty result gives the report
            // an empty data source.
            report.DataSource = GetReportSource();
            return report;
        }

        /// <summary>
        /// Accepts every request, so the base class's ArgumentException is never raised for this
        /// report.
        /// </summary>
        protected override ReportValidationResult Validate(ReportRequest request)
        {
            return new ReportValidationResult { IsValid = true };
        }

        protected string GetSql()
        {
            // rawData keeps the doctor's patients whose summed credits minus summed debits in the
            // range are negative; credits 200 and debits 500 give -300, so that patient is kept.
            // summary groups those patients' ledger entries by patient and charge type. It takes
            // the latest day, the sum of charge-line TOTAL as DEBITO, and the credit sum. A group
            // can show a positive ADEUDO even when the patient's overall balance is negative. The
            // name has double spaces reduced, so NOMBRE "A", an empty Apellido and "B" give "A B".
            return @"with rawData as
                    (
                      SELECT  	p.PACIENTEID,                                        
                                SUM(l.CREDITO) - SUM(l.DEBITO) AS ADEUDO
                      FROM 		TBL_LEDGER l
                                    inner join TBL_PACIENTE p
                                        on l.PACIENTEID = p.PACIENTEID
                      WHERE 	l.ISDELETED = 0
                                AND p.ISDELETED = 0
                                AND (l.FECHA BETWEEN @STARTDATE AND @ENDDATE)
                                and p.MEDICOID = @MEDICOID                      
                      GROUP BY 	PACIENTEID
                      HAVING    (SUM(l.CREDITO) - SUM(l.DEBITO) < 0)
                    )
                    , pacientesConAdeudos AS
                    (
                        select 	pacienteId
                        from	rawData
                        where	adeudo < 0
                    )
                    , summary as
                    (
                      SELECT	l.PACIENTEID,
                                ct.DESCRIPCION AS TIPODECARGO,
                                MAX(CAST(FECHA AS DATE)) AS FECHA,
                                COALESCE(SUM(cl.TOTAL),0) AS DEBITO,
                                COALESCE(SUM(CREDITO),0) AS CREDITO
                      FROM 		TBL_LEDGER l
                                    LEFT JOIN TBL_CARGO_LINEA cl
                                        ON l.LEDGERID = cl.LEDGERID
                                        AND cl.ISDELETED = 0
                                    LEFT JOIN LK_CARGO_TIPO ct
                                        ON l.CONCEPTOID = ct.CARGO_TIPOID
                                        AND ct.ISDELETED = 0
                                    LEFT JOIN LK_FORMA_PAGO fp
                                        ON l.FORMAPAGOID = fp.FORMAPAGOID          		
                                        AND fp.ISDELETED = 0
                      WHERE 	l.ISDELETED = 0
                                AND l.PACIENTEID in (select pacienteId from pacientesConAdeudos)
                                AND (l.FECHA BETWEEN @STARTDATE AND @ENDDATE)
                      GROUP BY 	PACIENTEID,    	    
                                ct.DESCRIPCION	        
                    )
                    select		p.EXPEDIENTENO,
                                REPLACE(p.NOMBRE || ' ' || p.Apellido || ' ' || p.SEGUNDOAPELLIDO, '  ',' ') AS PACIENTE,
                                TIPODECARGO,
                                FECHA,
			                    CREDITO - DEBITO AS ADEUDO
                    from		summary s
                                    INNER JOIN TBL_PACIENTE p
                                        ON s.pacienteId = p.pacienteId
                    where       p.ISDELETED = 0;";
        }
        protected override string GetTitle()
        {
            return "Pacientes con Adeudos";
        }

        /// <summary>
        /// Builds one item per result row, and Descripcion is always left empty.
        /// </summary>
        private IEnumerable<AdeudosDePaciente> GetReportSource()
        {
            var dataSet = GetDatesetSource();

            // projection and mapping
            List<AdeudosDePaciente> results = new List<AdeudosDePaciente>();
            foreach (DataRow row in dataSet.Tables["TABLE"].Rows)
            {
                var cat = row["FECHA"];
                var fecha = string.Empty;

                if (cat != null)
                {
                    // FECHA, the group's latest day, is converted to a DateTime and formatted as a
                    // short date string by the ToLocalizeShortDate extension.
                    fecha = Convert.ToDateTime(cat)
                                   .ToLocalizeShortDate();
                }
                // A NULL TIPODECARGO comes from entries without a matching non-deleted charge
                // type; it maps to an empty Categoria because DBNull converts to empty text.
                // ADEUDO goes through Convert.ToDecimal.
                var item = new AdeudosDePaciente
                {
                    ExpedienteNo = row["EXPEDIENTENO"].ToString(),
                    Paciente = row["PACIENTE"].ToString(),
                    Categoria = row["TIPODECARGO"].ToString(),
                    Fecha = fecha,
                    Amount = Convert.ToDecimal(row["ADEUDO"]),
                    Descripcion = string.Empty
                };
                results.Add(item);
            }

            return results;
        }

        /// <summary>
        /// Runs the query text with the three parameters and returns the whole DataSet. The caller
        /// reads its table named "TABLE".
        /// </summary>
        private DataSet GetDatesetSource()
        {
            //run the query
            string sql = GetSql();
            sql = string.Format(sql, _medicoId);
            var parameters = GetParameters();
            return this.ExecuteQuery(sql, parameters);
        }

        /// <summary>
        /// Builds STARTDATE and ENDDATE as Firebird DATE and MEDICOID as an integer, using the
        /// fields Create has set.
        /// </summary>
        private FirebirdSql.Data.FirebirdClient.FbParameter[] GetParameters()
        {
            var startDate = new FirebirdSql.Data.FirebirdClient.FbParameter
            {
                ParameterName = "STARTDATE",
                FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date,
                Direction = System.Data.ParameterDirection.Input,
                Value = _startDate
            };

            var endDate = new FirebirdSql.Data.FirebirdClient.FbParameter
            {
                ParameterName = "ENDDATE",
                FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date,
                Direction = System.Data.ParameterDirection.Input,
                Value = _endDate
            };

            var medicoId = new FirebirdSql.Data.FirebirdClient.FbParameter
            {
                ParameterName = "MEDICOID",
                FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer,
                Direction = System.Data.ParameterDirection.Input,
                Value = _medicoId
            };

            return new FirebirdSql.Data.FirebirdClient.FbParameter[] { startDate, endDate, medicoId };
        }
    }
}
