/*
 * Stores records of database backups in TBL_RESPALDO and runs the Firebird backup and restore
 * services themselves. Get(DataRow) turns a row into a Respaldo, and both reading methods return
 * every row with no deletion filter. Add reserves a key and inserts a bare row, and Save then
 * fills in the file name, result and recommended date. Remove deletes the row outright. BackUp and
 * Restore connect as Sysdba only to obtain a connection string for the FbBackup and FbRestore
 * services, whose verbose output goes to CvSecurity.ServiceOutput.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.Extensions;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;

namespace CV.Data.DataProvider
{
    public class RespaldoDataProvider : BaseDataProvider<Respaldo>
    {

        /// <summary>
        /// EXITOSO is read as text and parsed by Enum.Parse, so it accepts either a member name or
        /// its numeric value. Any other value throws. Either date falls back to
        /// Functions.DefaultDate when conversion fails.
        /// </summary>
        public override Respaldo Get(DataRow row)
        {
            var respaldo = new Respaldo()
            {
                Id = (int)row["PKID"],
                Archivo = row["ARCHIVO"].ToString(),
                Exitoso = (Respaldo.Result)Enum.Parse(typeof(Respaldo.Result), row["EXITOSO"].ToString())

            };

            try { respaldo.FechaRecomendada = Convert.ToDateTime(row["FECHARECOMENDADA"]); } catch { respaldo.FechaRecomendada = DateTime.Parse(Functions.DefaultDate); }
            try { respaldo.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]); } catch { respaldo.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate); }



            return respaldo;
        }

        /// <summary>
        /// Fetches one record by key without any deletion check. When nothing is found, it returns
        /// a freshly constructed Respaldo rather than null.
        /// </summary>
        public override Respaldo Get(int id)
        {


            var sql = String.Format("SELECT FIRST 1 * FROM TBL_RESPALDO WHERE PKID = {0};", id);
            var ds = GetDataSet(sql);

            var user = new Respaldo();

            if (ds.Tables[0].Rows.Count > 0)
            {
                user = Get(ds.Tables[0].Rows[0]);
            }

            return user;
        }

        /// <summary>
        /// Loads every backup record, or returns an empty list when the table is empty.
        /// </summary>
        public override IList<Respaldo> Get()
        {
            var ds = GetDataSet(@"SELECT * FROM TBL_RESPALDO;");

            var users = new List<Respaldo>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var user = Get(row);
                    users.Add(user);
                }
            }

            return users;
        }


        /// <summary>
        /// Records with Id 0 have no row yet and are returned without any database call.
        /// FECHADECREACION is not part of this update, so the stored creation date is left
        /// unchanged.
        /// </summary>
        public override Respaldo Save(Respaldo respaldo)
        {
           
            if (respaldo.Id == 0)
            {
                return respaldo;
            }



            const string sql = @"UPDATE    TBL_RESPALDO 
                 SET        ARCHIVO             = @ARCHIVO,
                            EXITOSO             = {1},
                            FECHARECOMENDADA    = '{2}'
                WHERE       PKID                = {4};";


            // The file name is cleaned and then bound through @ARCHIVO. The recommended date is
            // converted by ToFirebirdCompatible and quoted into the text, and the result enum is
            // written as its integer value.
            var archivo = Functions.RemoveSpecialCharacters(respaldo.Archivo);
            var fechaBk = respaldo.FechaRecomendada.ToFirebirdCompatible();

            var formatedSql = String.Format(sql, archivo, (int)respaldo.Exitoso, fechaBk, respaldo.IsDeleted, respaldo.Id); 

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = security.Connection.BeginTransaction();
            var command = new FirebirdSql.Data.FirebirdClient.FbCommand(formatedSql, security.Connection, transaction)
                              {
                                  CommandType = CommandType.Text
                              };
            command.Parameters.AddWithValue("@ARCHIVO", archivo);
            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }

            return respaldo;
        }

        /// <summary>
        /// Removes the row physically, unlike the flag-based removal used for resources.
        /// </summary>
        public override void Remove(Respaldo respaldo)
        {
            var sql = String.Format(@"DELETE FROM TBL_RESPALDO WHERE PKID = {0};", respaldo.Id);

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = security.Connection.BeginTransaction();
            var command = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, security.Connection, transaction)
                              {
                                  CommandType = CommandType.Text
                              };
            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }
        }

        /// <summary>
        /// Reserves the next key from TBL_RESPALDO_PKID_GEN and inserts a row holding only that
        /// key. The caller then sets the other fields and calls Save, which refuses Id 0. If no key
        /// is read, the Id is left as it was.
        /// </summary>
        public override Respaldo Add(Respaldo respaldo)
        {

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            const string cmdText = "SELECT GEN_ID(TBL_RESPALDO_PKID_GEN,1) AS ID FROM rdb$database; ";

            var cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(cmdText, security.Connection) { CommandType = CommandType.Text };
            try
            {

                var reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    reader.Close();

                    var sql = String.Format(@"INSERT INTO TBL_RESPALDO (PKID) VALUES ({0});", id);

                    var transaction = security.Connection.BeginTransaction();
                    cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, security.Connection, transaction) { CommandType = CommandType.Text };
                    cmd.ExecuteNonQuery();

                

                    transaction.Commit();
                    transaction.Dispose();

                    respaldo.Id = id;
                }
            }
            finally
            {
                security.Disconnect();
            }
            return respaldo;

        }

        /// <summary>
        /// The service needs the connection string of a Sysdba connection. This connection stays
        /// open for the whole backup and is closed in the finally block, even if Execute fails.
        /// </summary>
        public void BackUp(string fileName)
        {
            var backupSvc = new FbBackup();
            var security = new CvSecurity();
            try
            {
                security.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Sysdba);
                backupSvc.ConnectionString = security.Connection.ConnectionString;
                backupSvc.BackupFiles.Add(new FbBackupFile(fileName, 2048));
                backupSvc.Verbose = true;
                // IgnoreLimbo tells the backup to skip transactions left in limbo instead of
                // failing on them.
                backupSvc.Options = FbBackupFlags.IgnoreLimbo;
                backupSvc.ServiceOutput += CvSecurity.ServiceOutput;
                backupSvc.Execute();
            }
            finally
            {
                security.Disconnect();
            }

        }

        /// <summary>
        /// Replace together with Create lets the restore overwrite the existing database or create
        /// it if absent. PageSize sets the page size of the restored database to 4096 bytes.
        /// </summary>
        public void Restore(string fileName)
        {
            var security = new CvSecurity();
            try
            {
                var restoreSvc = new FbRestore();
                security.Connect(CvSecurity.Database.MiConsultorio, CvSecurity.DatabaseUser.Sysdba);            
                var connectionString = security.Connection.ConnectionString;
                security.Disconnect();  //if this app is still connected it will result in an error.
                restoreSvc.ConnectionString = connectionString;               
                restoreSvc.BackupFiles.Add(new FbBackupFile(fileName, 2048));   
                restoreSvc.Verbose = true;
                restoreSvc.PageSize = 4096;
                restoreSvc.Options = FbRestoreFlags.Replace | FbRestoreFlags.Create;
                restoreSvc.ServiceOutput += CvSecurity.ServiceOutput;
                restoreSvc.Execute();
            }
            finally
            {
                // This second disconnect covers a failure that happens before the early disconnect
                // inside the try block.
                security.Disconnect();
            }
        }
    }
}
