/*
 * Supplies the monthly query for the date-part report, counting a doctor's non-deleted
 * consultations in the date range for each year and month.
 */
using CV.Interface.Services.Models;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public class ConsultasPorDatePartMesDataSourceProvider : ConsultaPorDatePartDataSourceProviderBase
    {
        /// <summary>
        /// Grouping by year as well as month keeps the same month of different years apart. The
        /// label joins the year, ' - ' and a Spanish month abbreviation, so month 3 of year Y gives
        /// 'Y - Mar.', and a value outside 1 to 12 falls back to the bare number. The label is
        /// aliased DAY because the base class reads that column name. Months with no consultations
        /// produce no row.
        /// </summary>
        protected override string GetSql()
        {
            return @"with rawData as
                        (select		EXTRACT(YEAR FROM c.FECHADECONSULTA) as Y
                                    , EXTRACT(MONTH FROM c.FECHADECONSULTA) as M
                                    , COUNT(*) as C
                        from		TBL_CONSULTA c
                        where		c.ISDELETED = 0
                                    AND c.MEDICOID = @MEDICOID
                                    AND c.FECHADECONSULTA >= @STARTDATE AND c.FECHADECONSULTA <= @ENDDATE
                        group by 	EXTRACT(YEAR FROM c.FECHADECONSULTA)
                                    , EXTRACT(MONTH FROM c.FECHADECONSULTA)
                        order by 	EXTRACT(YEAR FROM c.FECHADECONSULTA)
                                    , EXTRACT(MONTH FROM c.FECHADECONSULTA))            
                        select		Y || ' - ' || decode(M,
                                       '1', 'Ene.',
                                       '2', 'Feb.',
                                       '3', 'Mar.',
                                       '4', 'Abr.',
                                       '5', 'May.',
                                       '6', 'Jun.',
                                       '7', 'Jul.',
                                       '8', 'Ago.',
                                       '9', 'Sep.',
                                       '10', 'Oct.',
                                       '11', 'Nov.',
                                       '12', 'Dic.',
                                       M) ""DAY""
                                    , C as ""COUNT""
                        from 		rawData;";
        }
    }
}
