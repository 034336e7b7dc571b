/*
 * Reads and writes rows of TBL_PACIENTE_ACCESO, which are identified by the pair UsuarioId and
 * MedicoId rather than a single id. For that reason the inherited Get(int) throws, and lookups
 * take either the pair or only the user. Reads use GetDataSet and turn rows into entities through
 * Get(DataRow). Add and Remove each open a CvSecurity connection to MiConsultorio, run a single
 * INSERT or DELETE in a transaction, and disconnect in a finally block. Save writes nothing, and
 * deletion removes the row physically.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;


namespace CV.Data.DataProvider
{
    /// <summary>
    ///     Data provider of PacienteAcceso
    /// </summary>
    public class PacienteAccesoDataProvider : BaseDataProvider<PacienteAcceso>
    {
        /// <summary>
        /// Both ids are unboxed as int, so a null in either column throws. The creation date falls
        /// back to Functions.DefaultDate when it cannot be converted.
        /// </summary>
        public override PacienteAcceso Get(DataRow row)
        {
            var pacienteAcceso = new PacienteAcceso()
            {
                UsuarioId = (int)row["USUARIOID"],
                MedicoId = (int)row["MEDICOID"]
            };

            try
            {
                pacienteAcceso.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                pacienteAcceso.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            return pacienteAcceso;
        }

        /// <summary>
        /// One integer cannot identify a row in this table. Callers must use Get(usuarioId,
        /// medicoId) or GetByUsuarioId.
        /// </summary>
        public override PacienteAcceso Get(int id)
        {
            throw new InvalidOperationException("Invalid Method for PacienteAcceso");
        }

        /// <summary>
        /// FIRST 1 limits the result to one row. When no row matches, an empty PacienteAcceso with
        /// both ids at 0 is returned, not null.
        /// </summary>
        public PacienteAcceso Get(int usuarioId, int medicoId)
        {
            var commandText = $"SELECT FIRST 1 * FROM TBL_PACIENTE_ACCESO WHERE USUARIOID = {usuarioId} AND MEDICOID = {medicoId};";
            var dataSet = GetDataSet(commandText);

            var pacienteAcceso = new PacienteAcceso();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                pacienteAcceso = Get(dataSet.Tables[0].Rows[0]);
            }

            return pacienteAcceso;
        }

        /// <summary>
        /// Only the user id is filtered, and the query has no ORDER BY. When a user has rows for
        /// several medicos, which one comes back depends on the database's row order.
        /// </summary>
        public PacienteAcceso GetByUsuarioId(int usuarioId)
        {
            var commandText = $"SELECT FIRST 1 * FROM TBL_PACIENTE_ACCESO WHERE USUARIOID = {usuarioId};";
            var dataSet = GetDataSet(commandText);

            var pacienteAcceso = new PacienteAcceso();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                pacienteAcceso = Get(dataSet.Tables[0].Rows[0]);
            }

            return pacienteAcceso;
        }

        /// <summary>
        /// No deletion filter is applied, so every row of the table is returned. The list is empty,
        /// never null, when the table is empty.
        /// </summary>
        public override IList<PacienteAcceso> Get()
        {
            var dataSet = GetDataSet($"SELECT * FROM TBL_PACIENTE_ACCESO;");

            var pacienteAccesos = new List<PacienteAcceso>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow pacienteAcceso in dataSet.Tables[0].Rows)
                {
                    var npacienteAcceso = Get(pacienteAcceso);
                    pacienteAccesos.Add(npacienteAcceso);
                }
            }


            return pacienteAccesos;
        }

        /// <summary>
        /// No UPDATE is issued. The argument comes back unchanged.
        /// </summary>
        public override PacienteAcceso Save(PacienteAcceso pacienteAcceso)
        {
            return pacienteAcceso;
        }

        /// <summary>
        /// Deletes every row that matches both ids. Connect sits inside the try block, so
        /// Disconnect runs even if connecting fails.
        /// </summary>
        public override void Remove(PacienteAcceso pacienteAcceso)
        {
            var securityManager = new CvSecurity();
            try
            {
            securityManager.Connect(CvSecurity.Database.MiConsultorio);

                var commandText = string.Format(
                string.Format(@"DELETE FROM TBL_PACIENTE_ACCESO WHERE USUARIOID = {0} AND MEDICOID = {1};", pacienteAcceso.UsuarioId, pacienteAcceso.MedicoId), pacienteAcceso.UsuarioId, pacienteAcceso.MedicoId);
                var transaction = securityManager.Connection.BeginTransaction();
                var command = new FbCommand(commandText, securityManager.Connection, transaction) { CommandType = CommandType.Text };

                {
                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();
                }
            }
            finally
            {
                securityManager.Disconnect();
            }
        }

        /// <summary>
        /// Only the two ids are written, and no generator is used. The argument is returned as it
        /// was passed in.
        /// </summary>
        public override PacienteAcceso Add(PacienteAcceso pacienteAcceso)
        {
            var securityManager = new CvSecurity();
            try
            {
            securityManager.Connect(CvSecurity.Database.MiConsultorio);

                string commandText = @"INSERT INTO TBL_PACIENTE_ACCESO (USUARIOID, MEDICOID) VALUES ({0},{1});";

                commandText = string.Format(commandText,
                    pacienteAcceso.UsuarioId,
                    pacienteAcceso.MedicoId
                    );

                var transaction = securityManager.Connection.BeginTransaction();
                var command = new FbCommand(commandText, securityManager.Connection, transaction) { CommandType = CommandType.Text };
                {

                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();
                }
            }
            finally
            {
                securityManager.Disconnect();
            }

            return pacienteAcceso;
        }
    }
}
