/*
 * Builds a two-chart report of a doctor's ledger amounts grouped by weekday over a date range.
 * Create stores the doctor id and dates in fields, then runs three Firebird queries through
 * GetReportSource. Paid and unpaid charges fill a stacked bar chart, total charges fill a separate
 * bar chart, and both charts are titled with the doctor's name. Each query adds a zero row for
 * every weekday, so all seven days from Sunday to Saturday appear even with no entries.
 * GetParameters reads the shared fields, so it depends on Create having set them first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CV.Data.DataProvider;
using CV.Interface.Reports;
using CV.Interface.Services.Models;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    /// <summary>
    /// Ofrece un proveedor de datos para reporte de ingresos por día de la semana.
    /// </summary>
    public class IngresosPorDiaDeSemanaReportProvider : ReportDataProviderBase
    {
        /// <summary>
        /// Request state written by Create and read by GetParameters. It persists on the instance
        /// between calls.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        private int _medicoId;

        /// <summary>
        ///     Determina si este reporte se puede manejar para generar.
        /// </summary>
        /// <param name="reportId">Identificador del reporte.</param>
        /// <returns>
        ///     True si el reporte puede ser manejado, de lo contrario false.
        /// </returns>
        public override bool CanHandle(int reportId)
        {
            return reportId == 12;
        }

        /// <summary>
        ///     Genera el reporte.
        /// </summary>
        /// <param name="request">Petición del reporte.</param>
        /// <returns>Reporte generado.</returns>
        protected override XtraReport Create(ReportRequest request)
        {
            var consultorioId = request.ConsultorioId;
            _medicoId = request.MedicoId;
            // Dates whose text doesn't parse fall back to today, so the queries' BETWEEN filter
            // then covers that single day.
            if (!DateTime.TryParse(request.StartDate.ToString(), out _startDate)) _startDate = DateTime.Today;

            if (!DateTime.TryParse(request.EndDate.ToString(), out _endDate)) _endDate = DateTime.Today;

            // The doctor record supplies the full name used as the title of both charts.
            var entity = MedicoDataProvider.Get(request.MedicoId);
            var headerTitle = entity.NombreApellidos;

            // This report exposes two chart controls: xrChart_Report2 receives the paid/unpaid
            // stack and xrChart_Report receives the totals.
            var report = new ReportChart2(GetTitle(), consultorioId, _startDate, _endDate);
            var chart2 = report.xrChart_Report2;
            chart2.Titles.Add(new ChartTitle { Alignment = StringAlignment.Center, Text = headerTitle });
            chart2.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chart2.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            // Paid and unpaid are stacked per weekday. Where credits don't exceed debits, the two
            // parts add up to the total debits. Example: Monday debits 500 and credits 300 give
            // paid 300 and unpaid 200, a stack of 500 that matches the Total chart.
            var series1 = new Series("Cargos ya pagados", ViewType.StackedBar);
            series1.PointOptions.ValueNumericOptions.Precision = 2;
            series1.PointOptions.ValueNumericOptions.Format = NumericFormat.Currency;
            // Green marks paid and red marks unpaid. The view is cast to BarSeriesView to give it
            // a solid fill, so each series shows as a flat color.
            series1.View.Color = Color.ForestGreen;
            ((BarSeriesView)series1.View).FillStyle.FillMode = FillMode.Solid;
            var dataSource1 = GetReportSource(DataSourceType.CargosPagados);
            // Points are added in query order, which is sorted by weekday number, so bars run from
            // Sunday to Saturday.
            foreach (var item in dataSource1) series1.Points.Add(new SeriesPoint(item.Day, item.Amount));
            var series2 = new Series("Cargos aún no pagados", ViewType.StackedBar);
            series2.PointOptions.ValueNumericOptions.Precision = 2;
            series2.PointOptions.ValueNumericOptions.Format = NumericFormat.Currency;
            series2.View.Color = Color.Firebrick;
            ((BarSeriesView)series2.View).FillStyle.FillMode = FillMode.Solid;
            var dataSource2 = GetReportSource(DataSourceType.CargosNoPagados);
            foreach (var item in dataSource2) series2.Points.Add(new SeriesPoint(item.Day, item.Amount));
            // Both stacked series go on the first chart.
            chart2.Series.AddRange(new[] { series1, series2 });
            var chart = report.xrChart_Report;
            chart.Titles.Add(new ChartTitle { Alignment = StringAlignment.Center, Text = headerTitle });
            chart.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            // A plain bar series on the other chart shows total debits per weekday.
            var series = new Series("Cargos (Total)", ViewType.Bar);
            series.PointOptions.ValueNumericOptions.Precision = 2;
            series.PointOptions.ValueNumericOptions.Format = NumericFormat.Currency;
            var dataSource = GetReportSource(DataSourceType.Total);
            foreach (var item in dataSource) series.Points.Add(new SeriesPoint(item.Day, item.Amount));
            chart.Series.AddRange(new[] { series });

            return report;
        }

        /// <summary>
        /// <see cref="ReportProviderBase.Validate"/>
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        protected override ReportValidationResult Validate(ReportRequest request)
        {
            return new ReportValidationResult { IsValid = true };
        }

        /// <summary>
        /// Unpaid amount per weekday: the sum of debit minus credit over the doctor's non-deleted
        /// ledger and patient rows in range, clamped at zero. Example: Tuesday debits 400 and
        /// credits 550 give -150, which is shown as 0.
        /// </summary>
        protected virtual string GetSqlCargosNoPagado()
        {
            // EXTRACT(WEEKDAY) gives 0 for Sunday through 6 for Saturday. Each union branch
            // selects from the single-row RDB$DATABASE table to add one zero row per weekday, so
            // days without entries still produce a row. decode then turns each number into its
            // Spanish day name.
            return @"with CargosNoPagado as
                    (
                        SELECT	  	EXTRACT(WEEKDAY FROM FECHA) as W,  			
    			                    COALESCE(DEBITO,0) - COALESCE(CREDITO,0) as Amount              
                        FROM 		TBL_LEDGER l
                                        INNER JOIN TBL_PACIENTE p
                                            ON l.PACIENTEID = p.PACIENTEID
                        WHERE 	  	l.ISDELETED = 0 
                                    and p.ISDELETED = 0         
                                    and (CAST(l.FECHA AS DATE) BETWEEN @STARTDATE AND @ENDDATE)
                                    and p.MEDICOID = @medicoId

                    )
                    , summary as
                    (
                        select		W,
                                    Amount
                        from		CargosNoPagado
                        union all
                        select		0, 0
                        from 		RDB$DATABASE            
                        union all
                        select		1, 0
                        from 		RDB$DATABASE            
                        union all
                        select		2, 0
                        from 		RDB$DATABASE            
                        union all
                        select		3, 0
                        from 		RDB$DATABASE            
                        union all
                        select		4, 0
                        from 		RDB$DATABASE            
                        union all
                        select		5, 0
                        from 		RDB$DATABASE            
                        union all
                        select		6, 0
                        from 		RDB$DATABASE  
                    )
                    select		decode(W,
                                '0', 'Domingo',
                                '1', 'Lunes',
                                '2', 'Martes',
                                '3', 'Miercoles',
                                '4', 'Jueves',
                                '5', 'Viernes',
                                '6', 'Sabado',
                                W) as ""DAY"",
                                CASE WHEN 
                                		SUM(Amount) < 0 THEN 0
                                	ELSE
                                   		SUM(Amount) 
                                    END AS AMOUNT
                    from		summary
                    group by    W
                    order by 	W;";
        }

        /// <summary>
        /// Paid amount per weekday: the summed credits, capped at the summed debits, so the value
        /// never exceeds what was charged on that weekday. Example: credits 700 against debits 500
        /// give 500, and credits 300 against debits 500 give 300.
        /// </summary>
        protected virtual string GetSqlCargosPagado()
        {
            // Debito is carried next to Amount only to apply the cap. The padding rows carry zero
            // for both columns, so they don't change any sum.
            return @"with CargosPagado as
                    (
                        SELECT	  	EXTRACT(WEEKDAY FROM FECHA) as W,  			
                                    COALESCE(CREDITO,0) as Amount,
                                    COALESCE(DEBITO,0) as Debito               
                        FROM 		TBL_LEDGER l
                                        INNER JOIN TBL_PACIENTE p
                                            ON l.PACIENTEID = p.PACIENTEID
                        WHERE 	  	l.ISDELETED = 0   
                                    and p.ISDELETED = 0       
                                    and (CAST(l.FECHA AS DATE) BETWEEN @STARTDATE AND @ENDDATE)
                                    and p.MEDICOID = @medicoId

                    )
                    , summary as
                    (
                        select		W,
                                    Amount,
                                    Debito
                        from		CargosPagado
                        union all
                        select		0, 0, 0
                        from 		RDB$DATABASE            
                        union all
                        select		1, 0, 0
                        from 		RDB$DATABASE            
                        union all
                        select		2, 0, 0
                        from 		RDB$DATABASE            
                        union all
                        select		3, 0, 0
                        from 		RDB$DATABASE            
                        union all
                        select		4, 0, 0
                        from 		RDB$DATABASE            
                        union all
                        select		5, 0, 0
                        from 		RDB$DATABASE            
                        union all
                        select		6, 0, 0
                        from 		RDB$DATABASE  
                    )
                    select		decode(W,
                                '0', 'Domingo',
                                '1', 'Lunes',
                                '2', 'Martes',
                                '3', 'Miercoles',
                                '4', 'Jueves',
                                '5', 'Viernes',
                                '6', 'Sabado',
                                W) as ""DAY"",
                                CASE WHEN
                                    SUM(Amount) > SUM(Debito) THEN 
                                        SUM(Debito)
                                    ELSE
                                        SUM(Amount)
                                    END AS AMOUNT
                    from		summary
                    group by    W
                    order by 	W;";
        }

        /// <summary>
        /// Total per weekday: the plain sum of debits, using the same filters, padding and day
        /// naming as the other two queries.
        /// </summary>
        protected virtual string GetSqlCargosTotal()
        {
            // Credits play no part here, so this chart shows everything charged whether or not it
            // was paid.
            return @"with Total as
                    (
                        SELECT	  	EXTRACT(WEEKDAY FROM FECHA) as W,  			
                                    COALESCE(DEBITO,0) as Amount              
                        FROM 		TBL_LEDGER l
                                        INNER JOIN TBL_PACIENTE p
                                            ON l.PACIENTEID = p.PACIENTEID
                        WHERE 	  	l.ISDELETED = 0  
                                    and p.ISDELETED = 0        
                                    and (CAST(l.FECHA AS DATE) BETWEEN @STARTDATE AND @ENDDATE)
                                    and p.MEDICOID = @medicoId

                    )
                    , summary as
                    (
                        select		W,
                                    Amount
                        from		Total
                        union all
                        select		0, 0
                        from 		RDB$DATABASE            
                        union all
                        select		1, 0
                        from 		RDB$DATABASE            
                        union all
                        select		2, 0
                        from 		RDB$DATABASE            
                        union all
                        select		3, 0
                        from 		RDB$DATABASE            
                        union all
                        select		4, 0
                        from 		RDB$DATABASE            
                        union all
                        select		5, 0
                        from 		RDB$DATABASE            
                        union all
                        select		6, 0
                        from 		RDB$DATABASE  
                    )
                    select		decode(W,
                                '0', 'Domingo',
                                '1', 'Lunes',
                                '2', 'Martes',
                                '3', 'Miercoles',
                                '4', 'Jueves',
                                '5', 'Viernes',
                                '6', 'Sabado',
                                W) as ""DAY"",
                                SUM(Amount) AS AMOUNT
                    from		summary
                    group by    W
                    order by 	W;";
        }

        /// <summary>
        ///     Obtiene el título del reporte.
        /// </summary>
        /// <returns>Título del reporte.</returns>
        protected override string GetTitle()
        {
            return "Ingresos por Día de la Semana";
        }

        /// <summary>
        /// Holds one result row: Day is the Spanish weekday name from the query and Amount is its
        /// summed value.
        /// </summary>
        protected class IngresosPorDiaDeLaSemana
        {
            public string Day { get; set; }

            public decimal Amount { get; set; }
        }

        /// <summary>
        /// Builds the three input parameters that each query refers to: the start date, the end
        /// date and the doctor id. The dates are sent as Firebird Date values to compare with
        /// CAST(FECHA AS DATE).
        /// </summary>
        private FbParameter[] GetParameters()
        {
            var parameterstart = new FbParameter
            {
                ParameterName = "STARTDATE",
                FbDbType = FbDbType.Date,
                Direction = System.Data.ParameterDirection.Input,
                Value = _startDate
            };
            var parameterend = new FbParameter
            {
                ParameterName = "ENDDATE",
                FbDbType = FbDbType.Date,
                Direction = System.Data.ParameterDirection.Input,
                Value = _endDate
            };
            var parameterMedico = new FbParameter
            {
                ParameterName = "MEDICOID",
                FbDbType = FbDbType.Integer,
                Direction = System.Data.ParameterDirection.Input,
                Value = _medicoId
            };

            return new[] { parameterstart, parameterend, parameterMedico };
        }

        /// <summary>
        /// Chooses which of the three weekday queries GetReportSource runs.
        /// </summary>
        protected enum DataSourceType
        {
            CargosPagados,
            CargosNoPagados,
            Total
        }

        /// <summary>
        /// Runs the chosen query with the current field values and maps each result row to a
        /// weekday item. Thanks to the zero padding, the query yields one row per weekday, Sunday
        /// first.
        /// </summary>
        private IEnumerable<IngresosPorDiaDeLaSemana> GetReportSource(DataSourceType type)
        {
            var sql = string.Empty;

            switch (type)
            {
                case DataSourceType.CargosNoPagados:
                    sql = GetSqlCargosNoPagado();
                    break;
                case DataSourceType.CargosPagados:
                    sql = GetSqlCargosPagado();
                    break;
                case DataSourceType.Total:
                    sql = GetSqlCargosTotal();
                    break;
            }

            sql = string.Format(sql, _medicoId);

            // New parameter objects are built for every query, so the three calls in Create don't
            // share parameter instances.
            var parameters = GetParameters();

            // ExecuteQuery comes from the base class, and the rows are read from the table named
            // TABLE in the data set it returns.
            var ds = ExecuteQuery(sql, parameters);

            var list = new List<IngresosPorDiaDeLaSemana>();

            foreach (System.Data.DataRow row in ds.Tables["TABLE"].Rows)
            {
                var item = new IngresosPorDiaDeLaSemana
                {
                    Day = row["DAY"].ToString(),
                    Amount = Convert.ToDecimal(row["AMOUNT"])
                };
                list.Add(item);
            }

            return list;
        }
    }
}
