/*
 * Maps TBL_MODULO_ACCESO rows, each linking a user, a module and a doctor, to ModuloAcceso objects
 * and writes them back. Get(DataRow) resolves all three links eagerly through the shared
 * GenericSingleton providers, so one row costs three more lookups. The doctor lookup also loads
 * that doctor's user record. Each write opens its own CvSecurity connection, runs one statement in
 * a transaction and disconnects in a finally block. Deletion is soft: Remove goes through Save
 * with IsDeleted set to 1, and RemoveAll flags every active row of a user and doctor pair in one
 * UPDATE.
 */
namespace CV.Data.DataProvider
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data;

    using CV.Core.Entities;

    using FirebirdSql.Data.FirebirdClient;

    #endregion

    public class ModuloAccesoDataProvider : BaseDataProvider<ModuloAcceso>
    {
        /// <summary>
        /// MEDICOID is resolved through MedicoDataProvider.Get(int), which skips soft-deleted
        /// doctors. A row pointing at a deleted doctor therefore gets an empty Medico rather than
        /// null. ACCESOID, USUARIOID, MODULOID and MEDICOID must be non-null, because the (int)
        /// casts throw on DBNull.
        /// </summary>
        public override ModuloAcceso Get(DataRow row)
        {
            var moduloAcceso = new ModuloAcceso
                                   {
                                       Id = (int)row["ACCESOID"],
                                       Usuario = GenericSingleton<UsuarioDataProvider>.GetInstance().Get((int)row["USUARIOID"]),
                                       Modulo = GenericSingleton<ModuloDataProvider>.GetInstance().Get((int)row["MODULOID"]),
                                       Medico = GenericSingleton<MedicoDataProvider>.GetInstance().Get((int)row["MEDICOID"])
                                   };

            // An unreadable or null creation date falls back to the parsed Functions.DefaultDate.
            try
            {
                moduloAcceso.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                moduloAcceso.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                // ISDELETED is a boxed short, so it is unboxed to short before widening to int.
                moduloAcceso.IsDeleted = (int)(short)row["ISDELETED"];
            }

            return moduloAcceso;
        }

        /// <summary>
        /// Returns an empty ModuloAcceso when no active row has this id, and callers must check Id.
        /// </summary>
        public override ModuloAcceso Get(int id)
        {
            var query = $@"SELECT FIRST 1 * FROM TBL_MODULO_ACCESO WHERE ACCESOID = {id} AND ISDELETED = 0;";
            var dataset = this.GetDataSet(query);

            var moduloAcceso = new ModuloAcceso();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                moduloAcceso = this.Get(dataset.Tables[0].Rows[0]);
            }

            return moduloAcceso;
        }

        public override IList<ModuloAcceso> Get()
        {
            var query = "SELECT * FROM TBL_MODULO_ACCESO WHERE ISDELETED = 0;";
            var dataset = this.GetDataSet(query);

            var moduloAcceso = new List<ModuloAcceso>();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataset.Tables[0].Rows)
                {
                    var item = this.Get(row);
                    moduloAcceso.Add(item);
                }
            }

            return moduloAcceso;
        }

        /// <summary>
        /// Usuario, Modulo and Medico must be non-null because their keys are read. MEDICOID is
        /// written from Medico.MedicoId, not Medico.Id. For example, user 4, module 2, doctor 9,
        /// active, row 11 gives "USUARIOID = 4, MODULOID = 2, MEDICOID = 9, ISDELETED = 0 WHERE
        /// ACCESOID = 11".
        /// </summary>
        public override ModuloAcceso Save(ModuloAcceso moduloAcceso)
        {
            // No Existe?
            if (moduloAcceso.Id == 0)
            {
                return moduloAcceso;
            }

            const string Tmpl = @"UPDATE    TBL_MODULO_ACCESO 
                 SET        USUARIOID        = {0},
                            MODULOID         = {1},
                            MEDICOID         = {2},                            
                            ISDELETED        = {3}
                WHERE       ACCESOID         = {4};";

            var query = string.Format(Tmpl, moduloAcceso.Usuario.Id, moduloAcceso.Modulo.Id, moduloAcceso.Medico.MedicoId, moduloAcceso.IsDeleted, moduloAcceso.Id);
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var fbTransaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(query, cvSecurity.Connection, fbTransaction) { CommandType = CommandType.Text };

            try
            {
                command.ExecuteNonQuery();
                fbTransaction.Commit();
                fbTransaction.Dispose();
            }
            finally
            {
                command.Dispose();
                fbTransaction.Dispose();
                cvSecurity.Disconnect();
            }

            return moduloAcceso;
        }

        /// <summary>
        /// A row with Id 0 is only flagged in memory, since Save returns early for it.
        /// </summary>
        public override void Remove(ModuloAcceso moduloAcceso)
        {
            moduloAcceso.IsDeleted = 1;
            this.Save(moduloAcceso);
        }

        /// <summary>
        /// Takes the next ACCESOID from the generator, disposes the reader and the first command,
        /// and then inserts the four keys in a transaction. Id is set only after the commit. If no
        /// generator row is read, the object comes back unchanged.
        /// </summary>
        public override ModuloAcceso Add(ModuloAcceso moduloAcceso)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var command = new FbCommand("SELECT GEN_ID(TBL_MODULO_ACCESO_ACCESOID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection) { CommandType = CommandType.Text };
            FbDataReader reader = null;
            FbTransaction fbTransaction = null;

            try
            {
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    reader.Dispose();
                    command.Dispose();
                    const string Tmpl = @"INSERT INTO TBL_MODULO_ACCESO (ACCESOID, USUARIOID, MODULOID, MEDICOID) VALUES ({0},{1},{2},{3});";
                    var query = string.Format(Tmpl, id, moduloAcceso.Usuario.Id, moduloAcceso.Modulo.Id, moduloAcceso.Medico.MedicoId);

                    fbTransaction = cvSecurity.Connection.BeginTransaction();
                    command = new FbCommand(query, cvSecurity.Connection, fbTransaction) { CommandType = CommandType.Text };

                    command.ExecuteNonQuery();
                    fbTransaction.Commit();
                    fbTransaction.Dispose();

                    moduloAcceso.Id = id;
                }
            }
            finally
            {
                reader?.Dispose();
                command.Dispose();
                fbTransaction?.Dispose();
                cvSecurity.Disconnect();
            }

            return moduloAcceso;
        }

        /// <summary>
        /// Flags every active access row of this user under this doctor in one statement. For
        /// example, (4, 9) updates rows with usuarioId = 4 AND medicoId = 9 AND isDeleted = 0. Rows
        /// that are already deleted are left as they are, and no match is not an error.
        /// </summary>
        public void RemoveAll(int usuarioId, int medicoId)
        {
            var query = string.Empty;
            query += "UPDATE     TBL_MODULO_ACCESO ";
            query += "SET        isDeleted = 1 ";
            query += "WHERE      usuarioId = " + usuarioId;
            query += "           AND medicoId = " + medicoId;
            query += "           AND isDeleted = 0;";

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var fbTransaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(query, cvSecurity.Connection, fbTransaction) { CommandType = CommandType.Text };

            try
            {
                command.ExecuteNonQuery();
                fbTransaction.Commit();
                fbTransaction.Dispose();
            }
            finally
            {
                command.Dispose();
                fbTransaction.Dispose();
                cvSecurity.Disconnect();
            }
        }
    }
}
