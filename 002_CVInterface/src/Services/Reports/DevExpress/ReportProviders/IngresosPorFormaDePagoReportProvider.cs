/*
 * Builds report 14, a pie chart of a doctor's income split by form of payment. Create copies the
 * doctor id and date range from the request into fields and runs the grouping query through
 * GetReportSource. It hands the rows to the IngresosPorFormaDePago report as its data source and
 * adds one pie series whose points are those same rows. The fields are shared state read by
 * GetParameters, so Create must set them before GetReportSource runs.
 */
using CV.Interface.Reports;
using CV.Interface.Services.Models;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    public class IngresosPorFormaDePagoReportProvider : ReportDataProviderBase
    {
        /// <summary>
        /// These hold the current request's range and doctor; each Create call overwrites them.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        private int _medicoId;

        /// <summary>
        /// Only report id 14 is claimed by this provider.
        /// </summary>
        public override bool CanHandle(int reportId)
        {
            return reportId == 14;
        }
        protected override XtraReport Create(ReportRequest request)
        {
            var consultorioId = request.ConsultorioId;
            _medicoId = request.MedicoId;
            // The request dates are round-tripped through text. When that text does not parse as a
            // date, today's date is used for that end of the range.
            if (!DateTime.TryParse(request.StartDate.ToString(), out _startDate))
            {
                _startDate = DateTime.Today;
            }

            if (!DateTime.TryParse(request.EndDate.ToString(), out _endDate))
            {
                _endDate = DateTime.Today;
            }

            // The query runs before the report is built, and the same list feeds both the report's
            // data source and the pie points.
            var source = GetReportSource();
            // The name is fully qualified because the nested IngresosPorFormaDePago row class
            // hides the report class of the same name inside this class.
            var report = new CV.Interface.Reports.IngresosPorFormaDePago(GetTitle(), consultorioId, _startDate, _endDate);
            report.DataSource = source;

            // configure chart
            var chart = report.xrChart_Report;
            // The legend is placed below the chart, outside it, and centred horizontally.
            chart.Legend.AlignmentVertical = global::DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
            chart.Legend.AlignmentHorizontal = global::DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;

            // The pie series is named after the doctor's full name, looked up through the lazily
            // created MedicoDataProvider.
            var medico = this.MedicoDataProvider.Get(request.MedicoId);
            var medicoFullName = medico.NombreApellidos;
            var series = new global::DevExpress.XtraCharts.Series(medicoFullName, global::DevExpress.XtraCharts.ViewType.Pie);
            series.LegendPointOptions.PointView = global::DevExpress.XtraCharts.PointView.Values;
            // Values are shown as percentages with two decimals, so each slice shows its share of
            // the total. For example, 300 in cash and 100 by card show as 75.00% and 25.00%.
            series.PointOptions.ValueNumericOptions.Precision = 2;
            series.PointOptions.ValueNumericOptions.Format = global::DevExpress.XtraCharts.NumericFormat.Percent;

            // Adds one point per payment form, labelled with the form's description and valued
            // with its summed credit.
            foreach (IngresosPorFormaDePago item in source)
            {
                series.Points.Add(new global::DevExpress.XtraCharts.SeriesPoint(item.FormaDePago, new object[] { item.Amount }));
            }

            chart.Series.AddRange(new global::DevExpress.XtraCharts.Series[] { series });
            
            return report;
        }

        /// <summary>
        /// Every request is accepted, so the base class never raises its validation exception for
        /// this report.
        /// </summary>
        protected override ReportValidationResult Validate(ReportRequest request)
        {
            return new ReportValidationResult { IsValid = true };
        }

        protected virtual string GetSql()
        {
            // Sums positive credits per payment-form description over non-deleted ledger entries
            // of the doctor's non-deleted patients whose date, cut to a day, lies in the inclusive
            // range. The payment-form join is a LEFT JOIN, so entries without a matching
            // non-deleted form are still summed, under a NULL description that maps to an empty
            // label. GetReportSource reads the FORMADEPAGO and AMOUNT columns by name.
            return @"SELECT	  fp.DESCRIPCION AS FORMADEPAGO,
                              SUM(CREDITO) AS AMOUNT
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
                                  INNER JOIN TBL_PACIENTE p
                                      ON l.PACIENTEID = p.PACIENTEID
                                      AND p.ISDELETED = 0
                    WHERE 	  l.ISDELETED = 0
                              AND (CAST(l.FECHA AS DATE) BETWEEN @STARTDATE AND @ENDDATE)          
                              AND l.CREDITO > 0
                              AND p.MEDICOID = @MEDICOID
                    GROUP BY  fp.DESCRIPCION
                              ";
        }

        protected override string GetTitle()
        {
            return "Ingresos por Forma de Pago";
        }

        /// <summary>
        /// Builds STARTDATE and ENDDATE as Firebird DATE and MEDICOID as an integer from the fields
        /// Create has set.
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

        private IEnumerable<IngresosPorFormaDePago> GetReportSource()
        {
            //run the query
            string sql = GetSql();
            sql = string.Format(sql, _medicoId);
            var parameters = GetParameters();
            DataSet dataSet = this.ExecuteQuery(sql, parameters);

            // projection and mapping
            List<IngresosPorFormaDePago> results = new List<IngresosPorFormaDePago>();
            // Reads the "TABLE" result table. An empty result gives an empty list and therefore a
            // pie with no points.
            foreach (DataRow row in dataSet.Tables["TABLE"].Rows)
            {
                // A NULL description becomes an empty string here, because DBNull converts to
                // empty text.
                var item = new IngresosPorFormaDePago
                {
                    FormaDePago = row["FORMADEPAGO"].ToString(),
                    Amount = Convert.ToDecimal(row["AMOUNT"])
                };
                results.Add(item);
            }

            return results;
        }

        /// <summary>
        /// This row shape serves both as the report's data source and as the input for the pie
        /// points.
        /// </summary>
        protected class IngresosPorFormaDePago
        {
            public string FormaDePago { get; set; }
            public decimal Amount { get; set; }
        }
    }
}
