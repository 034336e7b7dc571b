/*
 * Runs Firebird queries over TBL_PACIENTE for one medico's non-deleted patients created in a date
 * range, counting them by sex, and by sex and age band. Each method passes its values as typed
 * parameters to the base class's ExecuteQuery. It then reads the rows of the table named TABLE and
 * maps them to LabelCountModel items. The two label helpers turn the raw sex code and the age code
 * into display text.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;
using System.Data;
using CV.Interface.Services.Models;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public class PacientesSexoDataSourceProvider : DataSourceProviderBase
    {
        /// <summary>
        /// Returns one item per distinct stored GENERO value, with its patient count. DECODE maps M
        /// and F to uppercase names and every other value to DESCONOCIDO. Because grouping is on
        /// the raw column, this can give several DESCONOCIDO rows, for example one for NULL and one
        /// for some other letter.
        /// </summary>
        public IEnumerable<LabelCountModel> GetReportSourcePacienteSexo(int medicoId, System.DateTime startDate, System.DateTime endDate)
        {
            string sql = @"SELECT		DECODE(GENERO
			                    , 'M', 'MASCULINO'
                                , 'F', 'FEMENINO'
                                , 'DESCONOCIDO') as ""GENERO""
			                    , COUNT(*) as ""COUNT""		
                    FROM		TBL_PACIENTE
                    WHERE 		FECHADECREACION >= @STARTDATE AND FECHADECREACION <= @ENDDATE
			                    AND MEDICOID = @MEDICOID      
                                AND ISDELETED = 0                          
                    GROUP BY	GENERO;";

            // Parameter names must match the @ placeholders in the SQL, and both dates are sent as
            // FbDbType.Date values.
            var parametro1 = new FbParameter { ParameterName = "STARTDATE", FbDbType = FbDbType.Date, Direction = ParameterDirection.Input, Value = startDate };

            var parametro2 = new FbParameter { ParameterName = "ENDDATE", FbDbType = FbDbType.Date, Direction = ParameterDirection.Input, Value = endDate };

            var parametro3 = new FbParameter { ParameterName = "MEDICOID", FbDbType = FbDbType.Integer, Direction = ParameterDirection.Input, Value = medicoId };

            var parameters = new[] { parametro1, parametro2, parametro3 };

            var dataset = ExecuteQuery(sql, parameters);

            var newSet = new List<LabelCountModel>();
            foreach (DataRow row in dataset.Tables["TABLE"].Rows)
            {
                var lcItem = new LabelCountModel()
                {
                    Label = row["GENERO"].ToString(),                    
                    Count = System.Convert.ToInt32(row["COUNT"])
                };
                newSet.Add(lcItem);
            }
            return newSet;
        }

        /// <summary>
        /// Returns counts per age band for patients with one raw sex code, so genero must be the
        /// stored code, such as M or F, not a label. In each item, Label is the decoded sex name in
        /// mixed case, Label2 is the band's lower bound used as an age code, and Count is the
        /// number of patients.
        /// </summary>
        public IEnumerable<LabelCountModel> GetReportSourcePacienteSexoEdad(string genero, int medicoId, System.DateTime startDate, System.DateTime endDate)
        {
            // rawData skips null or empty EDAD values and casts the rest to INTEGER, so every
            // remaining EDAD must be numeric text. summary then assigns a band: an age of 30 falls
            // in 25-54 años with code 25, and 70 falls in the 65-and-over band with code 65.
            // Ordering by AGEGROUP as text matches the numeric order of the bands, since 0-, 15-,
            // 25-, 55- and 65 sort in that sequence.
            string sql = @"with rawData as
                            (
                            SELECT 		GENERO
			                            , CAST(EDAD as INTEGER) AS ""EDAD""
                            FROM 		TBL_PACIENTE
                            WHERE 		ISDELETED = 0
                                        AND EDAD IS NOT NULL
			                            AND EDAD <> ''
			                            AND FECHADECREACION >= @STARTDATE AND FECHADECREACION <= @ENDDATE
			                            AND MEDICOID = @MEDICOID  
                                        AND GENERO = @GENERO                                                                                  
                            ), summary as
                            (
                            SELECT		DECODE(GENERO
                                        , 'M', 'Masculino'
                                        , 'F', 'Femenino'
                                        , 'DESCONOCIDO') as ""GENERO""
                                        , CASE 
            	                            WHEN EDAD >= 0 AND EDAD <= 14 THEN '0-14 años'
                                            WHEN EDAD >= 15 AND EDAD <= 24 THEN '15-24 años'
                                            WHEN EDAD >= 25 AND EDAD <= 54 THEN '25-54 años'
                                            WHEN EDAD >= 55 AND EDAD <= 64 THEN '55-64 años'
                                            WHEN EDAD >= 65 THEN '65 años en adelante'
                                            ELSE EDAD
                                        END as ""AGEGROUP""	
                                        , CASE 
            	                            WHEN EDAD >= 0 AND EDAD <= 14 THEN 0
                                            WHEN EDAD >= 15 AND EDAD <= 24 THEN 15
                                            WHEN EDAD >= 25 AND EDAD <= 54 THEN 25
                                            WHEN EDAD >= 55 AND EDAD <= 64 THEN 55
                                            WHEN EDAD >= 65 THEN 65
                                            ELSE EDAD
                                        END as ""AGECODE""	
                            FROM		rawData

                            )
                            SELECT		GENERO
			                            , AGEGROUP
  			                            , COUNT(GENERO) as ""COUNT""
                                        , AGECODE
                            FROM		summary                            
                            GROUP BY	GENERO
			                            , AGEGROUP
                                        , AGECODE
                            ORDER BY 	GENERO, AGEGROUP;";

            sql = string.Format(sql, medicoId);

            var parameter1 = new FbParameter { ParameterName = "STARTDATE", FbDbType = FbDbType.Date, Direction = ParameterDirection.Input, Value = startDate };

            var parameter2 = new FbParameter { ParameterName = "ENDDATE", FbDbType = FbDbType.Date, Direction = ParameterDirection.Input, Value = endDate };

            var parameter3 = new FbParameter { ParameterName = "MEDICOID", FbDbType = FbDbType.Integer, Direction = ParameterDirection.Input, Value = medicoId };

            var parameter4 = new FbParameter { ParameterName = "GENERO", FbDbType = FbDbType.VarChar, Direction = ParameterDirection.Input, Value = genero };


            var parameters = new[] { parameter1, parameter2, parameter3, parameter4 };

            var dataset = ExecuteQuery(sql, parameters);

            var newSet = new List<LabelCountModel>();
            foreach (DataRow row in dataset.Tables["TABLE"].Rows)
            {
                // Label2 keeps the AGECODE so that callers can turn it into series text with
                // AgeSeriesLabel.
                var lcItem = new LabelCountModel()
                {
                    Label = row["GENERO"].ToString(),
                    Label2 = System.Convert.ToInt32(row["AGECODE"]),
                    Count = System.Convert.ToInt32(row["COUNT"])
                };
                newSet.Add(lcItem);
            }
            return newSet;
        }

        /// <summary>
        /// Maps an age code from the sex-by-age query to display text; 25 gives "25 - 54 años" and
        /// 65 gives "mayores de 65". Any other code leaves edad empty, and formatting that into {0}
        /// returns an empty string. This text differs from the query's AGEGROUP strings, which have
        /// no spaces around the dash.
        /// </summary>
        public string AgeSeriesLabel(int ageCode)
        {
            var label = "{0}";
            var edad = string.Empty;
            switch (ageCode)
            {
                case 0:
                    edad = "0 - 14 años";
                    break;
                case 15:
                    edad = "15 - 24 años";
                    break;
                case 25:
                    edad = "25 - 54 años";
                    break;
                case 55:
                    edad = "55 - 64 años";
                    break;
                case 65:
                    edad = "mayores de 65";
                    break;
            }

            return string.Format(label, edad);
        }

        /// <summary>
        /// Maps a raw sex code to a mixed-case name. The match is case-sensitive, so "m" gives
        /// Desconocido, and a null string also falls through to the default branch.
        /// </summary>
        public string GeneroSeriesLabel(string genero)
        {
            var sexo = string.Empty;
            switch (genero)
            {
                case "M":
                    sexo = "Masculino";
                    break;
                case "F":
                    sexo = "Femenino";
                    break;
                default:
                    sexo = "Desconocido";
                    break;
            }
            return sexo;
        }
    }
}
