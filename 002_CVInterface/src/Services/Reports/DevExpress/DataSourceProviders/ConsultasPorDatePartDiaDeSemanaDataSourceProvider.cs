/*
 * Supplies the weekday query for the date-part report: it counts a doctor's non-deleted
 * consultations in the date range for each day of the week and labels each group with a Spanish
 * day name.
 */
using CV.Interface.Services.Models;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public class ConsultasPorDatePartDiaDeSemanaDataSourceProvider : ConsultaPorDatePartDataSourceProviderBase
    {
        /// <summary>
        /// EXTRACT(WEEKDAY) yields 0 for Sunday through 6 for Saturday, so a Wednesday consultation
        /// gives W = 3 and the label 'Miercoles'. Any other value falls through to W itself. Days
        /// without consultations produce no row.
        /// </summary>
        protected override string GetSql()
        {
            return @"with rawData as
                      (select		EXTRACT(WEEKDAY FROM c.FECHADECONSULTA) as W
                                  , COUNT(*) as C
                      from		TBL_CONSULTA c
                      where		c.ISDELETED = 0
                                AND c.MEDICOID = @MEDICOID
                                AND c.FECHADECONSULTA >= @STARTDATE AND c.FECHADECONSULTA <= @ENDDATE
                      group by 	EXTRACT(WEEKDAY FROM c.FECHADECONSULTA)
                      order by 	EXTRACT(WEEKDAY FROM c.FECHADECONSULTA))            
                      select		decode(W,
                                     '0', 'Domingo',
                                     '1', 'Lunes',
                                     '2', 'Martes',
                                     '3', 'Miercoles',
                                     '4', 'Jueves',
                                     '5', 'Viernes',
                                     '6', 'Sabado',
                                     W) as ""DAY""
                                  , C as ""COUNT""
                      from 		rawData; ";
        }
    }
}
