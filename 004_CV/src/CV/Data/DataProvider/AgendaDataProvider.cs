/*
 * Loads appointment and resource data from the MiConsultorio Firebird database into DataSets for
 * an agenda. Most loaders open a CvSecurity connection, fill a named table through an
 * FbDataAdapter and disconnect in a finally block, so the DataSet they return is detached from the
 * database. The appointment loaders share one query built by GetAppointmentsSql, which applies the
 * cut-off date and the doctor or receptionist filters. LoadAppointmentsAdapter instead keeps its
 * adapter and DataSet in fields, builds insert, update and delete commands for them and hooks
 * AdapterRowUpdated, which copies the generator value into each inserted row's APPOINTMENTID.
 */
using System;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataSets;
using CV.Data.Extensions;
using CV.Data.Model;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    public class AgendaDataProvider
    {
        //store sql adapter and dataset for later use with updates

        private FbDataAdapter _adapterAppointments;
        /// <summary>
        /// Both fields are replaced on every LoadAppointmentsAdapter call, so only the adapter and
        /// DataSet from the latest call are kept here.
        /// </summary>
        private DataSet _dataSetAppointments;

        /// <summary>
        /// Fills the typed ds_agenda with every TBL_APPOINTMENT row, with no date or user filter,
        /// under the table name passed to Fill.
        /// </summary>
        public ds_agenda GetAppointments()
        {
            ds_agenda ds = new ds_agenda();
            CvSecurity c = new CvSecurity();
            try
            {
                c.Connect(CvSecurity.Database.MiConsultorio);
                FbCommand cmd = new FbCommand("SELECT * FROM TBL_APPOINTMENT;", c.Connection);
                cmd.CommandType = CommandType.Text;
                FbDataAdapter sda = new FbDataAdapter(cmd);
                sda.Fill(ds, "dt_tbl_appoitnment");
                return ds;
            }
            finally
            {
                c.Disconnect();
            }
        }

        /// <summary>
        /// Calls SP_APPOINTMENT_SEL_RESOURCES with two integer inputs, sending DBNull for whichever
        /// filter does not apply, and returns the rows in dt_tbl_resource.
        /// </summary>
        public ds_agenda LoadResources(Recepcionista recepcionista, int resourceId)
        {
            ds_agenda ds = new ds_agenda();
            CvSecurity c = new CvSecurity();
            try
            {
                c.Connect(CvSecurity.Database.MiConsultorio);
                FbCommand cmd = new FbCommand("SP_APPOINTMENT_SEL_RESOURCES", c.Connection);
                cmd.CommandType = CommandType.StoredProcedure;

                var usuarioIdParameter = new FbParameter() { ParameterName = "USUARIOID_IN" };
                var resourceIdParameter = new FbParameter() { ParameterName = "RESOURCEID_IN" };

                if (recepcionista != null)
                {
                    // Only a positive resource other than the receptionist's own id fills both
                    // inputs; for example, receptionist 5 with resourceId 8 sends USUARIOID_IN 5
                    // and RESOURCEID_IN 8.
                    if (resourceId > 0 && recepcionista.Id != resourceId)
                    {
                        usuarioIdParameter.Value = recepcionista.Id;
                        resourceIdParameter.Value = resourceId;
                    }
                    else
                    {
                        // Both branches of the inner conditional yield the receptionist's id here,
                        // so receptionist 5 with resourceId 5 or -1 sends USUARIOID_IN 5, while
                        // resourceId 0 sends both inputs as null.
                        usuarioIdParameter.Value = resourceId == 0 ? DBNull.Value : (object)(recepcionista.Id != resourceId ? recepcionista.Id : resourceId);
                        resourceIdParameter.Value = DBNull.Value;
                    }
                }
                else
                {
                    // Without a receptionist the resource id itself becomes USUARIOID_IN, and 0
                    // means no filter.
                    usuarioIdParameter.Value = resourceId == 0 ? DBNull.Value : (object)resourceId;
                    resourceIdParameter.Value = DBNull.Value;
                }

                usuarioIdParameter.FbDbType = FbDbType.Integer;
                usuarioIdParameter.Direction = ParameterDirection.Input;

                resourceIdParameter.FbDbType = FbDbType.Integer;
                resourceIdParameter.Direction = ParameterDirection.Input;

                cmd.Parameters.Add(usuarioIdParameter);
                cmd.Parameters.Add(resourceIdParameter);

                FbDataAdapter sda = new FbDataAdapter(cmd);
                sda.Fill(ds, "dt_tbl_resource");
                return ds;
            }
            finally
            {
                c.Disconnect();
            }
        }

        /// <summary>
        /// Runs the shared appointments query and returns a disconnected DataSet with its rows in
        /// dt_tbl_appointment.
        /// </summary>
        public DataSet LoadAppointmentsDataSet(Medico medico, Recepcionista recepcionista, int resourceId, int cutOffInDays)
        {            
            string sql = GetAppointmentsSql(medico, recepcionista, resourceId, cutOffInDays);            
            DataSet appointmentsDataSet = new DataSet();
            CvSecurity cvSecurity = new CvSecurity();
            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
                FbDataAdapter adapter = new FbDataAdapter(sql, cvSecurity.Connection);
                adapter.Fill(appointmentsDataSet, "dt_tbl_appointment");
            }
            finally
            {
                cvSecurity.Disconnect();
            }
            return appointmentsDataSet;
        }

        public DataSet LoadAppointmentsForPaciente(Medico medico, Recepcionista recepcionista, int resourceId, int pacienteId, int cutOffInDays)
        {            
            string sql = GetAppointmentsSql (medico, recepcionista, resourceId, cutOffInDays);
            // GetAppointmentsSql ends every fragment with a space, so this clause can be appended
            // directly; the patient id is bound as a parameter rather than formatted into the
            // text.
            sql += "AND TBL_APPOINTMENT.PACIENTEID = @PACIENTEID ";
            DataSet appointmentsDataSet = new DataSet();
            CvSecurity cvSecurity = new CvSecurity();
            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
                FbDataAdapter adapter = new FbDataAdapter(sql, cvSecurity.Connection);
                adapter.SelectCommand.Parameters.AddWithValue("@PACIENTEID", pacienteId);
                adapter.Fill(appointmentsDataSet, "dt_tbl_appointment");
            }
            finally
            {
                cvSecurity.Disconnect();
            }
            return appointmentsDataSet;
        }

        /// <summary>
        /// Returns the filled DataSet together with its adapter so the caller can later push edits
        /// back through the adapter; cutOffInDays defaults to 30 days back. Unlike the other
        /// loaders, this method does not call Disconnect on the connection it opens.
        /// </summary>
        public DataSetAdapter LoadAppointmentsAdapter(Medico medico, Recepcionista recepcionista, int resourceId, int cutOffInDays = 30)
        {
            string sql = GetAppointmentsSql(medico, recepcionista, resourceId, cutOffInDays);
            CvSecurity cvSecurity = new CvSecurity();
            DataSetAdapter returnValue = new DataSetAdapter();

            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            _dataSetAppointments = new DataSet();
            _adapterAppointments = new FbDataAdapter(sql, cvSecurity.Connection);

            //attach events to DataAdapters
            _adapterAppointments.RowUpdated += AdapterRowUpdated;

            //connect DataSet and DataAdapter
            _adapterAppointments.Fill(_dataSetAppointments, "dt_tbl_appointment");

            // The builder derives insert, update and delete statements from the adapter's select
            // on TBL_APPOINTMENT.*, and assigning them gives a later Update call the commands it
            // needs for added, changed and deleted rows.
            var appointmentsCommandBuilder = new FbCommandBuilder(_adapterAppointments);
            _adapterAppointments.InsertCommand = appointmentsCommandBuilder.GetInsertCommand();
            _adapterAppointments.UpdateCommand = appointmentsCommandBuilder.GetUpdateCommand();
            _adapterAppointments.DeleteCommand = appointmentsCommandBuilder.GetDeleteCommand();

            returnValue.DataSet = _dataSetAppointments;
            returnValue.Adapter = _adapterAppointments;
            return returnValue;
        }

        /// <summary>
        /// Returns one doctor's appointments that have a non-deleted patient and start within
        /// [startDate, endDate), adding the patient's full name as PACIENTE; medico must not be
        /// null because its Id is read.
        /// </summary>
        public DataSet LoadAppointmentsSummary(Medico medico, DateTime startDate, DateTime endDate)
        {
            // The nested REPLACE calls collapse runs of spaces in the joined name: "Ana  Ruiz"
            // becomes "Ana<><>Ruiz", dropping "><" gives "Ana<>Ruiz", and turning "<>" back into a
            // space gives "Ana Ruiz".
            const string sqlCommandSummary = "SELECT      TBL_APPOINTMENT.*\r\n" +
                                             "                                    ,REPLACE(REPLACE(REPLACE(TBL_PACIENTE.NOMBRE || ' ' || TBL_PACIENTE.APELLIDO || ' ' || TBL_PACIENTE.SEGUNDOAPELLIDO,' ','<>'),'><',''),'<>',' ') AS PACIENTE \r\n" +
                                             "                    FROM\t        TBL_APPOINTMENT\t\r\n\t\t\t                            INNER JOIN TBL_PACIENTE\r\n            \t                            ON TBL_APPOINTMENT.PACIENTEID = TBL_PACIENTE.PACIENTEID\r\n" +
                                             "                    WHERE \t        1 = 1\r\n\t\t                            AND TBL_PACIENTE.ISDELETED = 0\r\n" +
                                             "                                    AND TBL_APPOINTMENT.PACIENTEID IS NOT NULL \r\n" +
                                             "                                    AND TBL_APPOINTMENT.USUARIOID = {0} \r\n" +
                                             "                                    AND TBL_APPOINTMENT.STARTTIME >= '{1}'\r\n" +
                                             "                                    AND TBL_APPOINTMENT.STARTTIME < '{2}';";

            string sql = sqlCommandSummary;
            // The doctor id and both dates are formatted straight into the text, with the dates
            // passed through ToFirebirdCompatible, to fill {0}, {1} and {2}.
            sql = string.Format(sql, medico.Id, startDate.ToFirebirdCompatible(), endDate.ToFirebirdCompatible());

            CvSecurity cvSecurity = new CvSecurity();
            DataSet appointmentsSummaryDataSet = new DataSet();
            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
                FbDataAdapter adapter = new FbDataAdapter(sql, cvSecurity.Connection);
                adapter.Fill(appointmentsSummaryDataSet, "dt_tbl_appointment");
            }
            finally
            {
                cvSecurity.Disconnect();
            }
            return appointmentsSummaryDataSet;
        }

        #region Private methods

        /// <summary>
        /// RowUpdated handler for the adapter from LoadAppointmentsAdapter; after an inserted row
        /// is written, it stores the key from the appointment generator into that row.
        /// </summary>
        private static void AdapterRowUpdated(object sender, FbRowUpdatedEventArgs e)
        {
            // Rows whose statement failed or was skipped, and all updates and deletes, are left as
            // they are.
            if (e.Status != UpdateStatus.Continue || e.StatementType != StatementType.Insert) return;

            var cvSecurity = new CvSecurity();
            try
            {
                cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
                var connection = cvSecurity.Connection;
                int id;
                // GEN_ID with an increment of 0 reads the generator's current value without
                // advancing it, using a separate connection from the adapter's.
                using (var cmdGetAppointmentId = new FbCommand("SELECT GEN_ID(TBL_APPOINTMENT_ID_GEN,0) FROM rdb$database", connection))
                {
                    id = Convert.ToInt32(cmdGetAppointmentId.ExecuteScalar());
                }
                // Writing the id back makes the DataSet row carry the key of the record just
                // inserted.
                e.Row["APPOINTMENTID"] = id;
                connection.Close();
            }
            finally
            {
                cvSecurity.Disconnect();
            }
        }

        /// <summary>
        /// Builds the shared appointments SELECT: appointments starting on or after now minus
        /// cutOffInDays, whose patient is not deleted or that have no patient, narrowed by doctor
        /// and receptionist when these are given.
        /// </summary>
        private static string GetAppointmentsSql(Medico medico, Recepcionista recepcionista, int resourceId, int cutOffInDays)
        {
            // The LEFT OUTER JOIN keeps appointments without a PACIENTEID, which the ISDELETED
            // condition then lets through by its IS NULL branch.
            const string sqlCommand = "SELECT    TBL_APPOINTMENT.*  \r\n" +
                                      "                    FROM\t  TBL_APPOINTMENT\t\r\n\t\t\t                    LEFT OUTER JOIN TBL_PACIENTE\r\n            \t                    ON TBL_APPOINTMENT.PACIENTEID = TBL_PACIENTE.PACIENTEID\r\n" +
                                      "                    WHERE \t1 = 1\r\n" +
                                      "                    AND (TBL_APPOINTMENT.STARTTIME >= '{0}')\r\n" +
                                      "\t\t            AND (TBL_PACIENTE.ISDELETED = 0 OR TBL_APPOINTMENT.PACIENTEID IS NULL) ";

            string sql = sqlCommand;

            // Filtrar por recurso, solo se carga los datos del recurso seleccionado 
            if (medico != null)
            {
                // A doctor replaces the passed resourceId with the doctor's own id, and a
                // non-positive id adds no filter.
                resourceId = medico.Id;
                if (resourceId > 0) sql += "AND   USUARIOID = " + resourceId + " ";
            }
            //Filtrar por recepcionista
            if (recepcionista != null)
            {
                // A receptionist sees appointments under their own user id plus those of every
                // doctor linked to them in TBL_PACIENTE_ACCESO; when both a doctor and a
                // receptionist are given, both conditions must hold.
                sql += "AND    (USUARIOID = " + recepcionista.Id + " ";
                sql += "OR     USUARIOID IN (SELECT TBL_MEDICO.USUARIOID FROM TBL_MEDICO INNER JOIN TBL_PACIENTE_ACCESO ON TBL_MEDICO.MEDICOID = TBL_PACIENTE_ACCESO.MEDICOID WHERE TBL_PACIENTE_ACCESO.USUARIOID = " + recepcionista.Id;
                sql += ")) ";
            }

            // string.Format runs after the filters are appended and fills only {0}; for
            // cutOffInDays 30, the query keeps appointments starting from 30 days before the
            // current moment.
            sql = string.Format(sql, DateTime.Now.AddDays(-1 * cutOffInDays).ToFirebirdCompatible());
            return sql;
        }

        #endregion
    }
}
