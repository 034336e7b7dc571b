/*
 * Supplies the SQL for a daily charges series: for each calendar day, the sum of positive debits
 * on non-deleted ledger entries of one doctor's non-deleted patients within the date range.
 */
using CV.Data.DataProvider;
using CV.Interface.Misc;
using CV.Interface.Services.Models;
using System.Linq;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public class CargosPorDiaDataSourceProvider : CargoPagoPorDataSourceProviderBase
    {

        protected override string GetSql()
        {
            // Casting FECHA to DATE drops the time, so every entry of one day falls into one
            // group. For example, debits of 100 at 09:00 and 50 at 17:00 on the same day give a
            // single row with AMOUNT 150. COALESCE keeps each sum non-null, and rows come back
            // ordered by day ascending.
            return @"with Total as
                    (
                         SELECT	  cast(FECHA as Date) as FECHA,
                                  SUM(COALESCE(DEBITO,0)) as Amount           
                          FROM 		TBL_LEDGER l
                                          INNER JOIN TBL_PACIENTE p
                                              ON l.PACIENTEID = p.PACIENTEID
                          WHERE 	l.ISDELETED = 0          
                                    and p.ISDELETED = 0
                                    and (cast(l.FECHA as Date) BETWEEN @STARTDATE AND @ENDDATE)
                                    and p.MEDICOID = @medicoId
                                    and COALESCE(DEBITO,0) > 0
                         GROUP BY   cast(FECHA as Date)
                    )
                    select		FECHA as ""DAY""
                                , Amount AS AMOUNT
                    from		Total   
                    order by    Fecha ASC";
        }
    }

}
