/*
 * Builds the rows for a daily transactions report: each non-deleted ledger entry of a doctor's
 * patients whose date falls in the range, with the patient's file number and name, a concept text
 * and the credit and debit amounts. GetReportSource takes the SQL from GetSql and binds the doctor
 * and date parameters from GetParameters. It runs the query through ExecuteQuery and maps each row
 * to a TransaccionesPorDiaModel, with the date turned into text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CV.Data;
using CV.Data.Extensions;
using FirebirdSql.Data.FirebirdClient;
using CV.Interface.Services.Models;
using System.Data;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public class TransaccionesPorDiaDataSourceProvider : DataSourceProviderBase
    {
        /// <summary>
        /// The concept is the payment method description when the entry has a positive CREDITO, and
        /// the charge type description otherwise. Both come from LEFT JOINs, so a missing or
        /// deleted lookup row leaves CONCEPTO null. Grouping on LEDGERID collapses the extra rows
        /// the charge-line join produces when an entry has several lines, so each ledger entry
        /// appears once.
        /// </summary>
        protected string GetSql()
        {
            // PacientesDelMedico collects each of the doctor's non-deleted patient ids once, and
            // summary keeps ledger entries only for those patients. The range test uses the date
            // part of FECHA, so it includes both end days in full. The patient name joins NOMBRE
            // and both surnames with spaces, treating null surnames as empty, then replaces double
            // spaces and trims. So NOMBRE 'X' with no surnames becomes 'X'.
            var sql = @"with PacientesDelMedico as
                    (
                      SELECT  	PACIENTEID            
                      FROM 		TBL_PACIENTE p                    
                      WHERE 	ISDELETED = 0            
                                and MEDICOID = @MEDICOID                      
                      GROUP BY 	PACIENTEID
                    )
                    , summary as
                    (
                    SELECT
                    --  TBL_LEDGER.LEDGERID,
                      PACIENTEID,
                    --  CONSULTAID,
                      CASE 
  	                    WHEN CREDITO > 0 THEN
 		                    LK_FORMA_PAGO.DESCRIPCION
	                    ELSE
    	                    LK_CARGO_TIPO.DESCRIPCION
                        END AS CONCEPTO,
                      CAST(TBL_LEDGER.FECHA AS DATE) AS FECHA,
                    --  SUM(TBL_CARGO_LINEA.BASE) AS BASE,
                    --  SUM(TBL_CARGO_LINEA.IVA_AMOUNT) AS IVA_AMOUNT,
                    --  AVG(TBL_CARGO_LINEA.IVA_PERCENT) AS IVA_PERCENT,
                    --  SUM(TBL_CARGO_LINEA.TOTAL) AS TOTAL,
                      CREDITO,
                      DEBITO
                    --  OBSERVACIONES
                    FROM TBL_LEDGER
                    LEFT JOIN TBL_CARGO_LINEA
                      ON TBL_LEDGER.LEDGERID = TBL_CARGO_LINEA.LEDGERID
                      AND TBL_CARGO_LINEA.ISDELETED = 0
                    LEFT JOIN LK_CARGO_TIPO
                      ON TBL_LEDGER.CONCEPTOID = LK_CARGO_TIPO.CARGO_TIPOID
                      AND LK_CARGO_TIPO.ISDELETED = 0
                    LEFT JOIN LK_FORMA_PAGO
                      ON TBL_LEDGER.FORMAPAGOID = LK_FORMA_PAGO.FORMAPAGOID
                      AND LK_FORMA_PAGO.ISDELETED = 0
                    WHERE TBL_LEDGER.ISDELETED = 0
                    AND PACIENTEID in (select pacienteId from PacientesDelMedico)
                    AND (CAST(TBL_LEDGER.FECHA AS DATE) BETWEEN @STARTDATE AND @ENDDATE)
                    GROUP BY TBL_LEDGER.LEDGERID,
                             PACIENTEID,
                             --CONSULTAID,
                             CONCEPTO,
                             FECHA,
                             CREDITO,
                             DEBITO
                             --OBSERVACIONES
                    )
                    select		p.PACIENTEID,
			                    p.EXPEDIENTENO,
                                TRIM(REPLACE(p.NOMBRE || ' ' || COALESCE(p.Apellido, '') || ' ' || COALESCE(p.SEGUNDOAPELLIDO, ''), '  ',' ')) AS PACIENTE,            
                                FECHA,
                                CONCEPTO,
	                            FECHA,
                                CREDITO,
                                DEBITO
                    from		summary s
                                    INNER JOIN TBL_PACIENTE p
                                        ON s.pacienteId = p.pacienteId
                    where       p.ISDELETED = 0;";

            return sql;
        }

        public IEnumerable<TransaccionesPorDiaModel> GetReportSource(int medicoId, DateTime startDate, DateTime endDate)
        {
            var sql = GetSql();
            FbParameter[] parameters = GetParameters(medicoId, startDate, endDate);

            var ds = ExecuteQuery(sql, parameters);

            var reportRows = ds.Tables["TABLE"].Rows;
            var reportSource = new List<TransaccionesPorDiaModel>();
            foreach (DataRow row in reportRows)
            {
                // Each row becomes one model. The date is turned into text by ToLocalizeShortDate,
                // CREDITO and DEBITO are converted to decimal and PACIENTEID to int.
                var fecha = string.Empty;

                var fechaObj = row["FECHA"];
                if (fechaObj != null)
                    fecha = Convert.ToDateTime(fechaObj).ToLocalizeShortDate();

                var model = new TransaccionesPorDiaModel
                {
                    ExpedienteNo = row["EXPEDIENTENO"].ToString(),
                    Paciente = row["PACIENTE"].ToString(),
                    Concepto = row["CONCEPTO"].ToString(),
                    Fecha = fecha,
                    Credito = Convert.ToDecimal(row["CREDITO"]),
                    Debito = Convert.ToDecimal(row["DEBITO"]),
                    PacienteId = Convert.ToInt32(row["PACIENTEID"])
                };

                reportSource.Add(model);
            }

            return reportSource;
        }

        /// <summary>
        /// The names match the @ placeholders in GetSql; both dates are sent as DATE values, so the
        /// time of day is dropped.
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
