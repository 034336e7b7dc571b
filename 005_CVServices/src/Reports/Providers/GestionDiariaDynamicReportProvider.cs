/*
 * Supplies one dynamic report definition: its category, display texts, default filter options, the
 * Firebird SQL it runs and how each result column is formatted for CSV. A new definition is built
 * on every Get call, and nothing is shared between calls. The SQL's column list and MappingFormat
 * must stay in step, since the CSV helper pairs them by position.
 */
using CV.Services.Models.Reports.Dynamic;
using System;

namespace CV.Services.Reports.Providers
{
    public class GestionDiariaDynamicReportProvider : IDynamicReportProvider
    {
        /// <summary>
        /// Implemented explicitly, so Get is reachable only through an IDynamicReportProvider
        /// reference.
        /// </summary>
        ReportModel IDynamicReportProvider.Get()
        {
            ReportModel model = new ReportModel();
            // Report Id and category Id are both 100; the service finds reports by this Id.
            model.Category = new ReportCategoryModel { Id = 100, Name = "Contabilidad" };
            model.Description = "Reporte de Gestión Diaria";
            model.Id = 100;
            model.Name = "Reporte de Gestión Diaria";
            // StartDate and EndDate both default to today, so the initial range is one day; of the
            // visibility flags, only OtherFiltersVisible is set here.
            model.Options = new ReportOptions
            {
                OtherFiltersVisible = true,
                StartDate = DateTime.Today,
                EndDate = DateTime.Today
            };
            // Empty, because the service passes its fixed doctor and date parameters regardless of
            // this list.
            model.Parameters = new string[0];
            model.SqlStatement = GetSql();
            // Ten entries, one per selected column: index 2 (FECHA) is a date, index 8 (AMOUNT) is
            // money, and all others are text.
            model.MappingFormat = new FormatType[] {
                FormatType.String,
                FormatType.String,
                FormatType.Date,
                FormatType.String,
                FormatType.String,
                FormatType.String,
                FormatType.String,
                FormatType.String,
                FormatType.Money,
                FormatType.String
            };
            // Dynamic is the only type DynamicReportService.CanHandle accepts.
            model.Type = CV.Services.Models.Reports.ReportType.Dynamic;
            return model;
        }

        /// <summary>
        /// Rows come back newest consultation first.
        /// </summary>
        private static string GetSql()
        {
            // Lists non-deleted consultations dated within the range, for the doctor given by
            // @MEDICOID plus every doctor in TBL_PACIENTE_ACCESO for that doctor's user; the UNION
            // with one-row RDB$DATABASE adds @MEDICOID itself. The derived table c sums positive
            // charge-line totals per consultation, date, charge type and concept, and is LEFT
            // JOINed, so a consultation can span several rows or show empty charge columns. The
            // nested REPLACE calls collapse the runs of spaces left by empty name parts. When
            // SPLITRECETAS is 1, the five TERAPEUTICA fields are joined, each non-empty one
            // followed by two spaces.
            return @"SELECT		
                          con.CONSULTAID
                          , p2.EXPEDIENTENO
                          , CAST(con.FECHADECONSULTA AS DATE) AS FECHA
                          , REPLACE(REPLACE(p2.NOMBRE || ' ' || p2.SEGUNDONOMBRE || ' ' || p2.APELLIDO || ' ' || p2.SEGUNDOAPELLIDO,'   ',' '),'  ',' ') AS PACIENTE
                          , p2.EDAD
                          , con.DIAGNOSTICO
                          , CASE SPLITRECETAS 
                                  WHEN 1 THEN 
                                      iif(TERAPEUTICA = '', '', TERAPEUTICA || '  ')                        
                                      || iif(TERAPEUTICA2 = '', '', TERAPEUTICA2 || '  ')
                                      || iif(TERAPEUTICA3 = '', '', TERAPEUTICA3 || '  ')
                                      || iif(TERAPEUTICA4 = '', '', TERAPEUTICA4 || '  ')
                                      || iif(TERAPEUTICA5 = '', '', TERAPEUTICA5 || '  ')
                                  ELSE TERAPEUTICA
                                  END AS TERAPEUTICA            
                          --, c.TIPODECARGO
                          , c.CARGO
                          , c.AMOUNT	
                          , CASE WHEN
                              con.CONSULTAID > 0 THEN m.NOMBRE || ' ' || m.SEGUNDONOMBRE || ' ' || m.APELLIDO || ' ' || m.SEGUNDOAPELLIDO
                              ELSE c.MEDICO
                          END MEDICO
            
                FROM	TBL_PACIENTE p2
			                INNER JOIN TBL_CONSULTA con						
                                ON p2.PACIENTEID = con.PACIENTEID
                                AND p2.ISDELETED = 0
                                AND con.ISDELETED = 0
			                INNER JOIN TBL_MEDICO m
                                on con.MEDICOID = m.MEDICOID
                                AND m.ISDELETED = 0
			                LEFT JOIN
		                (SELECT	  	l.CONSULTAID,
                                    m.MEDICOID,
                                    p.EXPEDIENTENO,
                                    l.FECHA,
                                    p.NOMBRE || ' ' || p.SEGUNDONOMBRE || ' ' || p.APELLIDO || ' ' || p.SEGUNDOAPELLIDO as PACIENTE,
                                    m.NOMBRE || ' ' || m.SEGUNDONOMBRE || ' ' || m.APELLIDO || ' ' || m.SEGUNDOAPELLIDO as MEDICO,
                                    p.EDAD,
                                    ct.DESCRIPCION AS TIPODECARGO,
                                    cc.DESCRIPCION AS CARGO,                        
                                    SUM(cl.TOTAL) AS AMOUNT
                        FROM 		TBL_LEDGER l
                                        LEFT JOIN TBL_CARGO_LINEA cl
                                            ON l.LEDGERID = cl.LEDGERID
                                            AND cl.ISDELETED = 0
                                            AND l.ISDELETED = 0
                                        LEFT JOIN LK_CARGO_TIPO ct
                                            ON l.CONCEPTOID = ct.CARGO_TIPOID 
                                        LEFT JOIN LK_CARGO_CONCEPTO cc
                                            ON cl.CONCEPTOID = cc.CONCEPTOID             
                                        INNER JOIN TBL_PACIENTE p
                                            ON l.PACIENTEID = p.PACIENTEID
                                            AND p.ISDELETED = 0
                                        INNER JOIN TBL_MEDICO m
                                            ON p.MEDICOID = m.MEDICOID
                                            AND m.ISDELETED = 0
                        WHERE   	l.ISDELETED = 0
                                    AND (CAST(l.FECHA AS DATE) BETWEEN @STARTDATE AND @ENDDATE)          
                                    AND cl.TOTAL > 0
                                    AND p.MEDICOID IN ( 
                                                        SELECT MEDICOID FROM TBL_PACIENTE_ACCESO WHERE USUARIOID IN (SELECT USUARIOID FROM TBL_MEDICO WHERE MEDICOID = @MEDICOID)
                                                            UNION 
                                                        SELECT CAST(@MEDICOID AS INT) AS MEDICOID FROM RDB$DATABASE
                                                      ) 
                        GROUP BY  	l.CONSULTAID,
                                    m.MEDICOID,
                                    p.EXPEDIENTENO,
                                    l.FECHA,
                                    PACIENTE,
                                    MEDICO,
                                    p.EDAD,
                                    ct.DESCRIPCION,
                                    cc.DESCRIPCION) c
          		                ON con.CONSULTAID = c.CONSULTAID

           
                WHERE		con.MEDICOID IN (
                                          SELECT MEDICOID FROM TBL_PACIENTE_ACCESO WHERE USUARIOID IN (SELECT USUARIOID FROM TBL_MEDICO WHERE MEDICOID = @MEDICOID)
                                              UNION 
                                          SELECT CAST(@MEDICOID AS INT) AS MEDICOID FROM RDB$DATABASE
                                        )   
			                AND (CAST(con.FECHADECONSULTA AS DATE) BETWEEN @STARTDATE AND @ENDDATE)                   
                ORDER BY    con.FECHADECONSULTA DESC;";
        }
    }
}
