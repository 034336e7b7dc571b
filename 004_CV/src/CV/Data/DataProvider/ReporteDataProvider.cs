/*
 * Reads, updates, inserts and soft-deletes report records in LK_REPORTE over a Firebird
 * connection, and fills typed DataSets for printed reports from stored procedures and ad hoc
 * SELECTs. Get(DataRow) is the single row mapper; Get(int) and Get() run a query through the
 * inherited GetDataSet and hand each row to it. Save only updates rows that already have an Id,
 * Add draws a key from a generator and writes it back onto the entity, and Remove sets the deleted
 * flag and goes through Save. Each report method opens its own CvSecurity connection as the
 * Reports database user and calls Disconnect in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataSets;
using FirebirdSql.Data.FirebirdClient;
using ds_hoja_diaria = CV.Data.DataSets.ds_hoja_diaria;
using ds_listado_consultas = CV.Data.DataSets.ds_listado_consultas;

namespace CV.Data.DataProvider
{
    public class ReporteDataProvider : BaseDataProvider<Reporte>
    {
        /// <summary>
        /// Maps one LK_REPORTE row to a Reporte. The category is not read from the row; it is
        /// resolved through the ReporteCategoriaDataProvider singleton using REPORTECATID. The
        /// direct int casts of REPORTECATID and REPORTEID need non-null integer columns, or an
        /// InvalidCastException is thrown.
        /// </summary>
        public override Reporte Get(DataRow row)
        {
            int reporteCatId = (int) row["REPORTECATID"];

            var p = new Reporte
            {
                Id = (int) row["REPORTEID"],
                Categoria = GenericSingleton<ReporteCategoriaDataProvider>.GetInstance().Get(reporteCatId),
                Nombre = row["REPORTE"].ToString(),
                Descripcion = row["DESCRIPCION"].ToString()
            };

            var entity = p;

            // REPORTEDESISTEMA is read as a short flag, and any non-zero value becomes true. A
            // NULL leaves ReporteDeSistema at its default.
            if (!Convert.IsDBNull(row["REPORTEDESISTEMA"]))
            {
                entity.ReporteDeSistema = (short) row["REPORTEDESISTEMA"] != 0;
            }

            // Any failure converting FECHADECREACION falls back to Functions.DefaultDate. This
            // includes a NULL column, because converting DBNull to DateTime throws.
            try
            {
                entity.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                entity.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }


            // ISDELETED is kept as the raw short rather than a bool, so Save can write the same
            // value back.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                entity.IsDeleted = (short) row["ISDELETED"];
            }

            return entity;
        }

        /// <summary>
        /// Returns the first non-deleted report with this id. When nothing matches, it returns a
        /// newly constructed Reporte with default values rather than null, so callers have to
        /// inspect Id to detect a miss.
        /// </summary>
        public override Reporte Get(int id)
        {
            var strSQL = string.Format("SELECT FIRST 1 * FROM LK_REPORTE WHERE REPORTEID = {0} AND ISDELETED = 0;", id);

            var ds = GetDataSet(strSQL);
            var reporteCatTipo = new Reporte();

            if (ds.Tables[0].Rows.Count > 0)
            {
                reporteCatTipo = Get(ds.Tables[0].Rows[0]);
            }


            return reporteCatTipo;
        }

        /// <summary>
        /// Loads every non-deleted report and returns an empty list when there are none. There is
        /// no ORDER BY, so the order is whatever the database returns.
        /// </summary>
        public override IList<Reporte> Get()
        {
            const string strSQL = "SELECT * FROM LK_REPORTE WHERE ISDELETED = 0;";

            var ds = GetDataSet(strSQL);
            var reporteCatTipoList = new List<Reporte>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var p = Get(row);
                    reporteCatTipoList.Add(p);
                }
            }

            return reporteCatTipoList;
        }

        /// <summary>
        /// Update-only path. An Id of 0 marks an entity that was never stored, and it is returned
        /// unchanged without touching the database; new records go through Add.
        /// </summary>
        public override Reporte Save(Reporte reporte)
        {
            if (reporte.Id == 0)
            {
                return reporte;
            }

            // The {n} placeholders are filled by string.Format with numeric values. @REPORTE and
            // @DESCRIPCION stay in the text and are bound later as FbCommand parameters.
            const string strSql =
                @"UPDATE    LK_REPORTE 	  
                SET 	    REPORTECATID        = {0},
                            REPORTE             = @REPORTE,
                            DESCRIPCION         = @DESCRIPCION,
                            REPORTEDESISTEMA    = {1},                            
                            ISDELETED           = {2}
                WHERE       REPORTEID           = '{3}';";
            // Both text fields pass through RemoveSpecialCharacters before binding. A null result
            // is sent as DBNull through the ?? on the parameter lines.
            var nombre = Functions.RemoveSpecialCharacters(reporte.Nombre);
            var descripcion = Functions.RemoveSpecialCharacters(reporte.Descripcion);


            // Categoria must be non-null, because Categoria.Id is read here before any connection
            // opens. ReporteDeSistema goes through SqlQueryBoolToInt to become its numeric column
            // value.
            var strSQL = string.Format(strSql,
                reporte.Categoria.Id,
                SqlQueryBoolToInt(reporte.ReporteDeSistema),
                reporte.IsDeleted,
                reporte.Id);

            var cvSecurity = new CvSecurity();

            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            // The UPDATE runs in an explicit transaction that is committed only after
            // ExecuteNonQuery returns. If the command throws, Commit is skipped and the finally
            // block still disconnects.
            var transaction = cvSecurity.Connection.BeginTransaction();
            var cmd = new FbCommand(strSQL, cvSecurity.Connection, transaction);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@REPORTE", (object) nombre ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DESCRIPCION", (object) descripcion ?? DBNull.Value);

            try
            {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return reporte;
        }

        /// <summary>
        /// Soft delete: sets IsDeleted to 1 and reuses Save, so every other column is rewritten
        /// from the entity as well. The Get queries filter ISDELETED = 0, so the record stops
        /// appearing in them. An entity whose Id is 0 passes through Save unchanged.
        /// </summary>
        public override void Remove(Reporte reporte)
        {
            reporte.IsDeleted = 1;
            Save(reporte);
        }

        /// <summary>
        /// Inserts a new report under a key taken from LK_REPORTE_REPORTEID_GEN. GEN_ID increments
        /// the generator by 1 and returns the new value, and rdb$database supplies the single row
        /// the SELECT needs.
        /// </summary>
        public override Reporte Add(Reporte reporte)
        {
            var cvSecurity = new CvSecurity();

            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var cmd = new FbCommand("SELECT GEN_ID(LK_REPORTE_REPORTEID_GEN,1) AS ID FROM rdb$database; ",
                cvSecurity.Connection);
            cmd.CommandType = CommandType.Text;

            try
            {
                var rd = cmd.ExecuteReader();

                // If the generator query returns no row, nothing is inserted and the entity comes
                // back with its Id unchanged.
                if (rd.Read())
                {
                    var id = Convert.ToInt32(rd["ID"]);
                    // The reader is closed before the INSERT command is created on the same
                    // connection.
                    rd.Close();
                    // Only REPORTEID, REPORTECATID and REPORTE are written. Descripcion and
                    // ReporteDeSistema on the entity are not stored by this method; a later Save
                    // writes them.
                    const string strSQL = @"INSERT INTO LK_REPORTE (REPORTEID, REPORTECATID, REPORTE) 
                                        VALUES ({0}, {1}, @REPORTE);";

                    var nombre = Functions.RemoveSpecialCharacters(reporte.Nombre);
                    var strSQL2 = string.Format(strSQL, id, reporte.Categoria.Id);

                    var transaction = cvSecurity.Connection.BeginTransaction();
                    cmd = new FbCommand(strSQL2, cvSecurity.Connection, transaction);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@REPORTE", (object) nombre ?? DBNull.Value);

                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();
                    // Id is assigned only after the commit. If any step throws, the entity keeps
                    // its previous Id, and Save will still treat an Id of 0 as unsaved.
                    reporte.Id = id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return reporte;
        }


        /// <summary>
        /// Runs RP_PACIENTE and fills the RP_PACIENTE table of a new ds_reporte. A pacienteId of 0
        /// is sent as NULL, while usuarioId is always sent exactly as given.
        /// </summary>
        public ds_reporte ReportePacientes(int pacienteId, int usuarioId)
        {
            var ds = new ds_reporte();
            var cvSecurity = new CvSecurity();
            
            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Reports);
                const string cmdString = "RP_PACIENTE";

                var cmd = new FbCommand(cmdString, cvSecurity.Connection);
                cmd.CommandType = CommandType.StoredProcedure;

                var param = new FbParameter
                {
                    ParameterName = "PACIENTEID_IN",
                    FbDbType = FbDbType.Integer,
                    Direction = ParameterDirection.Input,
                    Value = pacienteId == 0 ? (object)DBNull.Value : pacienteId,
                };
                var paramUserID = new FbParameter()
                {
                    ParameterName = "USUARIOID_IN",
                    FbDbType = FbDbType.Integer,
                    Direction = ParameterDirection.Input,
                    Value = usuarioId
                };

                cmd.Parameters.Add(param);
                cmd.Parameters.Add(paramUserID);

                // Fill runs on the connection that is already open. The disconnect happens in the
                // finally block, after the data has been copied into the DataSet.
                var sqlda = new FbDataAdapter(cmd);
                sqlda.Fill(ds, "RP_PACIENTE");
            }
            finally { cvSecurity.Disconnect(); }

            return ds;
        }

        /// <summary>
        /// Runs RP_CONSULTA for a single consultation and fills table RP_CONSULTA. A consultaId of
        /// 0 is sent as NULL.
        /// </summary>
        public ds_reporte GetConsulta(int consultaId)
        {
            var ds = new ds_reporte();
            var cvSecurity = new CvSecurity();
            
            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Reports);
                const string cmdString = "RP_CONSULTA";
                var cmd = new FbCommand(cmdString, cvSecurity.Connection);
                cmd.CommandType = CommandType.StoredProcedure;

                var param = new FbParameter
                {
                    ParameterName = "CONSULTAID_IN",
                    FbDbType = FbDbType.Integer,
                    Direction = ParameterDirection.Input,
                    Value = consultaId == 0 ? (object)DBNull.Value : consultaId
                };

                cmd.Parameters.Add(param);

                var sqlda = new FbDataAdapter(cmd);
                sqlda.Fill(ds, "RP_CONSULTA");
            }
            finally { cvSecurity.Disconnect(); }

            return ds;
        }


        /// <summary>
        /// Uses a plain SELECT instead of a procedure, reading at most one non-deleted TBL_MEDICO
        /// row into table RP_MEDICO. An unknown or deleted id leaves that table empty.
        /// </summary>
        public ds_reporte GetMedico(int medicoId)
        {
            var ds = new ds_reporte();
            var cvSecurity = new CvSecurity();
            var cmdString = string.Format("SELECT FIRST 1 * FROM TBL_MEDICO WHERE MEDICOID = {0} AND ISDELETED = 0;", medicoId);

            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Reports);

                var cmd = new FbCommand(cmdString, cvSecurity.Connection);
                cmd.CommandType = CommandType.Text;

                var sqlda = new FbDataAdapter(cmd);
                sqlda.Fill(ds, "RP_MEDICO");
            }
            finally { cvSecurity.Disconnect(); }

            return ds;
        }


        /// <summary>
        /// Runs RP_CONSULTAS but loads its rows into table RP_CONSULTA, the same typed table that
        /// GetConsulta fills. Unlike the other patient reports, pacienteId is passed as is, so 0 is
        /// sent as 0 rather than NULL.
        /// </summary>
        public ds_reporte GetConsultas(int pacienteId)
        {
            var ds = new ds_reporte();
            var cvSecurity = new CvSecurity();

            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Reports);
                const string cmdString = "RP_CONSULTAS";

                var cmd = new FbCommand(cmdString, cvSecurity.Connection);
                cmd.CommandType = CommandType.StoredProcedure;

                var param = new FbParameter
                {
                    ParameterName = "PACIENTEID_IN",
                    FbDbType = FbDbType.Integer,
                    Direction = ParameterDirection.Input,
                    Value = pacienteId
                };

                cmd.Parameters.Add(param);

                var sqlda = new FbDataAdapter(cmd);
                sqlda.Fill(ds, "RP_CONSULTA");
            }
            finally { cvSecurity.Disconnect(); }

            return ds;
        }

        /// <summary>
        /// Runs RP_PACIENTE_HISTORIA_CLINICA and fills the table of the same name. A pacienteId of
        /// 0 is sent as NULL.
        /// </summary>
        public ds_reporte ReporteHistoriaClinica(int pacienteId)
        {
            var ds = new ds_reporte();
            var cvSecurity = new CvSecurity();

            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Reports);
                const string cmdString = "RP_PACIENTE_HISTORIA_CLINICA";

                var cmd = new FbCommand(cmdString, cvSecurity.Connection);
                cmd.CommandType = CommandType.StoredProcedure;

                var param = new FbParameter
                {
                    ParameterName = "PACIENTEID_IN",
                    FbDbType = FbDbType.Integer,
                    Direction = ParameterDirection.Input,
                    Value = pacienteId == 0 ? (object)DBNull.Value : pacienteId,
                };

                cmd.Parameters.Add(param);

                var sqlda = new FbDataAdapter(cmd);
                sqlda.Fill(ds, "RP_PACIENTE_HISTORIA_CLINICA");
            }
            finally { cvSecurity.Disconnect(); }

            return ds;
        }

        /// <summary>
        /// Builds two queries by string concatenation and fills two tables from them. A pacienteId
        /// above 0 narrows both queries to that patient; for example, 7 appends " AND PACIENTEID =
        /// 7" to each. A value of 0 or less leaves them covering every non-deleted incapacity row
        /// and every non-deleted patient who has one.
        /// </summary>
        public ds_reporte ReporteIncapacidad(int pacienteId)
        {
            var ds = new ds_reporte();
            var cvSecurity = new CvSecurity();

            var cmdString2 = "SELECT TBL_INCAPACIDAD.* ";
                cmdString2 += " FROM TBL_INCAPACIDAD ";
                cmdString2 += " WHERE ISDELETED = 0 ";

            if (pacienteId > 0)
            {
                cmdString2 += " AND PACIENTEID = " + pacienteId;
            }

            cmdString2 += ";";


            // Joins four name parts with ||. Under SQL concatenation rules, a NULL in any part
            // makes the whole NOMBREAPELLIDOS NULL for that patient.
            var cmdString = "SELECT NOMBRE || ' ' || SEGUNDONOMBRE || ' ' || APELLIDO || ' ' || SEGUNDOAPELLIDO AS NOMBREAPELLIDOS , TBL_PACIENTE.* FROM TBL_PACIENTE WHERE PACIENTEID IN (SELECT PACIENTEID FROM TBL_INCAPACIDAD WHERE ISDELETED = 0) AND ISDELETED = 0 ";
            if (pacienteId > 0)
            {
                cmdString += " AND PACIENTEID = " + pacienteId;
            }

            cmdString += ";";


            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Reports);
                

                var cmd = new FbCommand(cmdString, cvSecurity.Connection);
                cmd.CommandType = CommandType.Text;

                var cmd2 = new FbCommand(cmdString2, cvSecurity.Connection);
                cmd2.CommandType = CommandType.Text;

                // Patients are loaded into RP_PACIENTE first, then their incapacity rows into
                // RP_PACIENTE_INCAPACIDAD. Both adapters use the same open connection.
                var sqlda = new FbDataAdapter(cmd);
                sqlda.Fill(ds, "RP_PACIENTE");

                var sqlda2 = new FbDataAdapter(cmd2);
                sqlda2.Fill(ds, "RP_PACIENTE_INCAPACIDAD");

            }
            finally { cvSecurity.Disconnect(); }

            return ds;
        }


        /// <summary>
        /// Runs RP_CARGO_ESTADO for one patient (0 is sent as NULL) over a period. startDate and
        /// endDate are passed as Date-typed parameters named STARTDATE and ENDDATE.
        /// </summary>
        public ds_reporte ReporteEstadoDeCuenta(int pacienteId, DateTime startDate, DateTime endDate)
        {
            var ds = new ds_reporte();
            var cvSecurity = new CvSecurity();

            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Reports);
                const string cmdString = "RP_CARGO_ESTADO";

                var cmd = new FbCommand(cmdString, cvSecurity.Connection);
                cmd.CommandType = CommandType.StoredProcedure;

                var paramPacienteId = new FbParameter
                {
                    ParameterName = "PACIENTEID_IN",
                    FbDbType = FbDbType.Integer,
                    Direction = ParameterDirection.Input,
                    Value = pacienteId == 0 ? (object)DBNull.Value : pacienteId
                };

                var paramStartDate = new FbParameter
                {
                    ParameterName = "STARTDATE",
                    FbDbType = FbDbType.Date,
                    Direction = ParameterDirection.Input,
                    Value = startDate
                };

                var paramEndDate = new FbParameter
                {
                    ParameterName = "ENDDATE",
                    FbDbType = FbDbType.Date,
                    Direction = ParameterDirection.Input,
                    Value = endDate
                };
                cmd.Parameters.Add(paramPacienteId);
                cmd.Parameters.Add(paramStartDate);
                cmd.Parameters.Add(paramEndDate);

                var sqlda = new FbDataAdapter(cmd);
                sqlda.Fill(ds, "RP_CARGO_ESTADO");
            }
            finally { cvSecurity.Disconnect(); }

            return ds;
        }

        /// <summary>
        /// Lists the consultations in a date range, built as a ds_hoja_diaria but returned as a
        /// plain DataSet. Both sides of the range are compared after casting FECHADECONSULTA to
        /// DATE, so both ends are inclusive by day. For example, with startDate on day 1 and
        /// endDate on day 3, a consultation at 23:59 on day 3 is included.
        /// </summary>
        public DataSet ReporteHojaDiariaDePacientes(DateTime startDate, DateTime endDate)
        {
            var ds = new ds_hoja_diaria();
            var cvSecurity = new CvSecurity();


            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Reports);


                // Because of the inner joins, a consultation appears only when its patient row
                // exists and a TBL_MEDICO row matches the patient's MEDICOID. Rows are sorted by
                // consultation day, then patient name, then CONSULTAID.
                var cmd =
                    new FbCommand(@"SELECT 
                                            TBL_CONSULTA.CONSULTAID,                         
                                            TBL_CONSULTA.PACIENTEID,             
                                            TBL_CONSULTA.MEDICOID, 		
                                            TBL_CONSULTA.FECHADECONSULTA, 	    	
                                            TBL_CONSULTA.MOTIVOCONSULTA, 	    	                                                       
                                            TBL_CONSULTA.SINTOMAS,                
                                            TBL_CONSULTA.DIAGNOSTICO,                                                         
                                            TBL_CONSULTA.FECHADECREACION,
                                            TBL_CONSULTA.TRATAMIENTO,
                                            TBL_PACIENTE.NOMBRE,
                                            TBL_PACIENTE.NOMBRE || ' ' || TBL_PACIENTE.APELLIDO || ' ' || TBL_PACIENTE.SEGUNDOAPELLIDO AS NOMBREAPELLIDOS,
                                            TBL_PACIENTE.EDAD,
                                            TBL_PACIENTE.GENERO,
                                            TBL_MEDICO.NOMBRE || ' ' || TBL_MEDICO.APELLIDO || ' ' || TBL_MEDICO.SEGUNDOAPELLIDO AS MEDICO 
                                    FROM 		TBL_PACIENTE 		  				
			                                    INNER JOIN TBL_CONSULTA 		                	
					                                    ON TBL_PACIENTE.PACIENTEID = TBL_CONSULTA.PACIENTEID 	
                                                    INNER JOIN TBL_MEDICO 		                	
					                                    ON TBL_PACIENTE.MEDICOID = TBL_MEDICO.MEDICOID 		                    					
                                    WHERE TBL_PACIENTE.ISDELETED = 0  		  
		                                    AND	CAST(TBL_CONSULTA.FECHADECONSULTA AS DATE) >= @STARTDATE AND CAST(TBL_CONSULTA.FECHADECONSULTA AS DATE) <= @ENDDATE
		                                    AND TBL_CONSULTA.ISDELETED = 0
                                    ORDER BY CAST(TBL_CONSULTA.FECHADECONSULTA AS DATE) ASC
                                            , NOMBREAPELLIDOS ASC
                                            , TBL_CONSULTA.CONSULTAID;",
                        cvSecurity.Connection);

                cmd.CommandType = CommandType.Text;

              

                var paramStartDate = new FbParameter
                {
                    ParameterName = "STARTDATE",
                    FbDbType = FbDbType.Date,
                    Direction = ParameterDirection.Input,
                    Value = startDate
                };

                var paramEndDate = new FbParameter
                {
                    ParameterName = "ENDDATE",
                    FbDbType = FbDbType.Date,
                    Direction = ParameterDirection.Input,
                    Value = endDate
                };


                // The parameters are bound by name to @STARTDATE and @ENDDATE in the query text.
                // Both are typed as Date to match the CAST AS DATE comparisons.
                cmd.Parameters.Add(paramStartDate);
                cmd.Parameters.Add(paramEndDate);

                var sqlda = new FbDataAdapter(cmd);
                sqlda.Fill(ds, "RP_HOJADIARIA");
            }
            finally { cvSecurity.Disconnect(); }

            return ds;
        }

        /// <summary>
        /// Runs the same SELECT text as ReporteHojaDiariaDePacientes, but fills a
        /// ds_listado_consultas under table RP_LISTADOCONSULTAS. The two query strings are separate
        /// copies, so editing one does not change the other.
        /// </summary>
        public DataSet ReporteListadoDeConsultas( DateTime startDate, DateTime endDate)
        {
            var ds = new ds_listado_consultas();
            var cvSecurity = new CvSecurity();


            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Reports);


                var cmd =
                    new FbCommand(@"SELECT 
                                            TBL_CONSULTA.CONSULTAID,                         
                                            TBL_CONSULTA.PACIENTEID,             
                                            TBL_CONSULTA.MEDICOID, 		
                                            TBL_CONSULTA.FECHADECONSULTA, 	    	
                                            TBL_CONSULTA.MOTIVOCONSULTA, 	    	                                                       
                                            TBL_CONSULTA.SINTOMAS,                
                                            TBL_CONSULTA.DIAGNOSTICO,                                                         
                                            TBL_CONSULTA.FECHADECREACION,
                                            TBL_CONSULTA.TRATAMIENTO,
                                            TBL_PACIENTE.NOMBRE,
                                            TBL_PACIENTE.NOMBRE || ' ' || TBL_PACIENTE.APELLIDO || ' ' || TBL_PACIENTE.SEGUNDOAPELLIDO AS NOMBREAPELLIDOS,
                                            TBL_PACIENTE.EDAD,
                                            TBL_PACIENTE.GENERO,
                                            TBL_MEDICO.NOMBRE || ' ' || TBL_MEDICO.APELLIDO || ' ' || TBL_MEDICO.SEGUNDOAPELLIDO AS MEDICO 
                                    FROM 		TBL_PACIENTE 		  				
			                                    INNER JOIN TBL_CONSULTA 		                	
					                                    ON TBL_PACIENTE.PACIENTEID = TBL_CONSULTA.PACIENTEID 	
                                                    INNER JOIN TBL_MEDICO 		                	
					                                    ON TBL_PACIENTE.MEDICOID = TBL_MEDICO.MEDICOID 		                    					
                                    WHERE TBL_PACIENTE.ISDELETED = 0  		  
		                                    AND	CAST(TBL_CONSULTA.FECHADECONSULTA AS DATE) >= @STARTDATE AND CAST(TBL_CONSULTA.FECHADECONSULTA AS DATE) <= @ENDDATE
		                                    AND TBL_CONSULTA.ISDELETED = 0
                                    ORDER BY CAST(TBL_CONSULTA.FECHADECONSULTA AS DATE) ASC
                                            , NOMBREAPELLIDOS ASC
                                            , TBL_CONSULTA.CONSULTAID;",
                        cvSecurity.Connection);

                cmd.CommandType = CommandType.Text;



                var paramStartDate = new FbParameter
                {
                    ParameterName = "STARTDATE",
                    FbDbType = FbDbType.Date,
                    Direction = ParameterDirection.Input,
                    Value = startDate
                };

                var paramEndDate = new FbParameter
                {
                    ParameterName = "ENDDATE",
                    FbDbType = FbDbType.Date,
                    Direction = ParameterDirection.Input,
                    Value = endDate
                };


                cmd.Parameters.Add(paramStartDate);
                cmd.Parameters.Add(paramEndDate);

                var sqlda = new FbDataAdapter(cmd);
                sqlda.Fill(ds, "RP_LISTADOCONSULTAS");
            }
            finally { cvSecurity.Disconnect(); }

            return ds;
        }
    }
}
