/*
 * Supplies the per-day query, counting a doctor's non-deleted consultations for each calendar day
 * in the range.
 */
using CV.Interface.Services.Models;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public class ConsultasPorDiaDataSourceProvider : ConsultaPorDiaDataSourceProviderBase
    {
        /// <summary>
        /// Casting FECHADECONSULTA to DATE puts consultations held at different times of one day
        /// into the same group. It also lets the range test include the whole end day.
        /// </summary>
        protected override string GetSql()
        {
            return @"with rawData as
                    (select		cast(c.FECHADECONSULTA as Date) as FECHADECONSULTA
			                    , COUNT(*) as C
                    from		TBL_CONSULTA c
                    where		c.ISDELETED = 0
                                AND c.MEDICOID = @MEDICOID
                                AND cast(c.FECHADECONSULTA as Date) >= @STARTDATE AND cast(c.FECHADECONSULTA as Date) <= @ENDDATE
                    group by 	cast(c.FECHADECONSULTA as Date)
                    order by 	cast(c.FECHADECONSULTA as Date))
                    select		FECHADECONSULTA as ""DAY""
                                , C as ""COUNT""
                    from 		rawData; ";
        }
    }
}
