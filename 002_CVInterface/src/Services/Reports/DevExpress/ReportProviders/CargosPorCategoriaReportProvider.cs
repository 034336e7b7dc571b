/*
 * Builds the charge-by-category pie report for one médico. Create stores the date range and médico
 * id in instance fields. GetReportSource then runs a parameterised Firebird query that sums
 * positive charge lines per charge type, and the resulting rows become both the report's data
 * source and the pie slices. The fields are the state shared between these steps, so GetParameters
 * sees correct values only after Create has assigned them, and each new request overwrites them.
 */
using System;
using System.Data;
using System.Collections.Generic;

using FirebirdSql.Data.FirebirdClient;

using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Interface.Services.Models;

using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    public class CargosPorCategoriaReportProvider : ReportDataProviderBase
    {
        /// <summary>
        /// Set by Create and read by GetParameters; they hold the values of the most recent
        /// request.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        private int _medicoId;

        public override bool CanHandle(int reportId)
        {
            return reportId == 15;
        }

        protected override XtraReport Create(ReportRequest request)
        {
            var consultorioId = request.ConsultorioId;
            _medicoId = request.MedicoId;

            // The request value is turned into text and parsed again, and anything that does not
            // parse falls back to today. An unparseable start date with an end date of today
            // narrows the range to today alone.
            if (!DateTime.TryParse(request.StartDate.ToString(), out _startDate))
            {
                _startDate = DateTime.Today;
            }

            if (!DateTime.TryParse(request.EndDate.ToString(), out _endDate))
            {
                _endDate = DateTime.Today;
            }

            // Must run after the fields above are assigned, because the query parameters are read
            // from them.
            var reportSource = GetReportSource();

            var xtraReport = new CV.Interface.Reports.CargosPorCategoria(GetTitle(), consultorioId, _startDate, _endDate)
            {
                DataSource = reportSource
            };

            // Chart
            XRChart chart = xtraReport.xrChart_Report;
            chart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;

            var medico = MedicoDataProvider.Get(request.MedicoId).NombreApellidos;

            // One pie series named after the médico, with slice values formatted as percentages
            // with two decimals.
            Series series = new Series(medico, ViewType.Pie);
            series.LegendPointOptions.PointView = PointView.ArgumentAndValues;
            series.PointOptions.ValueNumericOptions.Precision = 2;
            series.PointOptions.ValueNumericOptions.Format = NumericFormat.Percent;

            foreach (var item in reportSource)
            {
                // Each row becomes a slice, with the charge type description as its argument and
                // the summed amount as its value.
                series.Points.Add(new SeriesPoint(item.TipoDeCargo, new object[] { item.Amount }));
            }

            // Add the series to the chart.
            chart.Series.AddRange(new Series[] { series });

            return xtraReport;
        }

        protected override ReportValidationResult Validate(ReportRequest request)
        {
            return new ReportValidationResult() { IsValid = true };
        }

        protected virtual string GetSql()
        {
            // Sums TBL_CARGO_LINEA totals per charge type for non-deleted ledger entries of the
            // médico's non-deleted patients. FECHA is cast to DATE so that BETWEEN includes both
            // end days whole. The result is ordered largest first, which sets the order of the
            // slices.
            var sql = "SELECT\t  \tct.DESCRIPCION AS TIPODECARGO,\r\n" +
                "\t\t\t                    SUM(cl.TOTAL) AS AMOUNT\r\n" +
                "                    FROM \t\tTBL_LEDGER l\r\n" +
                "                                    LEFT JOIN TBL_CARGO_LINEA cl\r\n" +
                "                                        ON l.LEDGERID = cl.LEDGERID\r\n" +
                "                                        AND cl.ISDELETED = 0\r\n" +
                "                                    LEFT JOIN LK_CARGO_TIPO ct\r\n" +
                "                                        ON l.CONCEPTOID = ct.CARGO_TIPOID            \r\n" +
                "                                        AND ct.ISDELETED = 0\r\n" +
                "                                    INNER JOIN TBL_PACIENTE p\r\n" +
                "                                        ON l.PACIENTEID = p.PACIENTEID\r\n" +
                "                                        AND p.ISDELETED = 0\r\n" +
                "                    WHERE \t  \tl.ISDELETED = 0\r\n" +
                "                                AND (CAST(l.FECHA AS DATE) BETWEEN @STARTDATE AND @ENDDATE)          \r\n" +
                "                                AND cl.TOTAL > 0\r\n" +
                "                                AND p.MEDICOID = @MEDICOID\r\n" +
                "                    GROUP BY  \tct.DESCRIPCION\r\n" +
                "                    ORDER BY    SUM(cl.TOTAL) DESC;";

            return sql;
        }

        protected override string GetTitle()
        {
            return "Cargos por Categoria";
        }

        private FbParameter[] GetParameters()
        {
            // These three parameters fill the @STARTDATE, @ENDDATE and @MEDICOID placeholders in
            // GetSql, with the dates sent as Date values that carry no time part.
            var startDate = new FbParameter
            {
                ParameterName = "STARTDATE",
                FbDbType = FbDbType.Date,
                Direction = ParameterDirection.Input,
                Value = _startDate
            };

            var endDate = new FbParameter
            {
                ParameterName = "ENDDATE",
                FbDbType = FbDbType.Date,
                Direction = ParameterDirection.Input,
                Value = _endDate
            };

            var medicoId = new FbParameter
            {
                ParameterName = "MEDICOID",
                FbDbType = FbDbType.Integer,
                Direction = ParameterDirection.Input,
                Value = _medicoId
            };

            var parameters = new[] { startDate, endDate, medicoId };
            return parameters;
        }

        private IEnumerable<CargosPorCategoria> GetReportSource()
        {
            var sql = GetSql();
            sql = string.Format(sql, _medicoId);
            var parameters = GetParameters();
            var dataset = ExecuteQuery(sql, parameters);
            var source = new List<CargosPorCategoria>();

            // Reads the table named TABLE from the query result. A ledger entry with no matching
            // charge type groups under a null description, which DBNull.ToString turns into an
            // empty label.
            foreach(DataRow row in dataset.Tables["TABLE"].Rows)
            {
                // AMOUNT is never DBNull here: the WHERE clause keeps only lines with TOTAL above
                // zero, so every group sums at least one value.
                var report = new CargosPorCategoria
                {
                    TipoDeCargo = row["TIPODECARGO"].ToString(),
                    Amount = Convert.ToDecimal(row["AMOUNT"])
                };

                source.Add(report);
            }

            return source;
        }        
    }
}
