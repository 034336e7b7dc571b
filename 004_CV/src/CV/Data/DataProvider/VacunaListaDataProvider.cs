/*
 * Maps LK_VACUNA_LISTA rows, each linking a VACUNACATID and a VACUNAID, to VacunaLista entities
 * and writes them back. Reads skip rows flagged ISDELETED, and removal is soft: Remove sets the
 * flag and hands the entity to Save. Get(DataRow) resolves the category and the vaccine through
 * the shared VacunaCategoriaDataProvider and VacunaDataProvider instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    public class VacunaListaDataProvider:BaseDataProvider<VacunaLista>
    {
        //================================================
        // DATAROW -> ENTITY
        //================================================
        public override VacunaLista Get(DataRow row)
        {
            // Each row costs two further lookups, one through each singleton provider, so building
            // a list makes two extra calls per row.
            var entity = new VacunaLista
            {
                Id = (int)row["PKID"],
                Categoria = GenericSingleton<VacunaCategoriaDataProvider>.GetInstance().Get((int)row["VACUNACATID"]),
                Vacuna = GenericSingleton<VacunaDataProvider>.GetInstance().Get((int)row["VACUNAID"])
            };

            // A missing or unconvertible FECHADECREACION falls back to Functions.DefaultDate.
            try { entity.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]); }
            catch { entity.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate); }
            // A NULL ISDELETED leaves the entity's default; any other value must be a boxed short
            // or the cast throws.
            if (!Convert.IsDBNull(row["ISDELETED"])) entity.IsDeleted = (short)row["ISDELETED"];
            return entity;
        }

        //====================================================
        // GET BY ID
        //====================================================
        public override VacunaLista Get(int id)
        {
            // The ISDELETED = 0 filter makes a soft-deleted entry look missing: both cases return
            // an empty VacunaLista with Id 0.
            var query = string.Format("SELECT FIRST 1 * FROM LK_VACUNA_LISTA WHERE PKID = {0} AND ISDELETED = 0;", id);
            var ds = GetDataSet(query);
            var entity = new VacunaLista();
            if (ds.Tables[0].Rows.Count > 0)
                entity = Get(ds.Tables[0].Rows[0]);
            return entity;
        }

        //=====================================================
        // GET LIST
        //=====================================================
        public override IList<VacunaLista> Get()
        {
            // Only entries not flagged as deleted.
            var ds = GetDataSet("SELECT * FROM LK_VACUNA_LISTA WHERE ISDELETED = 0;");
            var list = new List<VacunaLista>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var entity = Get(row);
                    list.Add(entity);
                }
            }
            return list;
        }

        //========================================================
        // SAVE, REMOVE
        //========================================================
        public override VacunaLista Save(VacunaLista vacunaLista)
        {
            // Id 0 marks an entity that was never added, so it is returned without touching the
            // database; Categoria and Vacuna must be non-null or building the statement throws
            // NullReferenceException.
            if (vacunaLista.Id == 0) return vacunaLista;

            var sql = string.Format(
                    @"UPDATE    LK_VACUNA_LISTA 
                 SET        VACUNACATID       = {0},                            
                            VACUNAID          = {1},                                                        
                            ISDELETED         = {2}
                WHERE       PKID              = {3};",
                    vacunaLista.Categoria.Id,
                    vacunaLista.Vacuna.Id,
                    vacunaLista.IsDeleted,
                    vacunaLista.Id
                    );

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = security.Connection.BeginTransaction();
            var cmd = new FbCommand(sql, security.Connection, transaction) { CommandType = CommandType.Text };
            try
            {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }
            return vacunaLista;
        }

        /// <summary>
        /// Soft delete: the row stays but Get no longer returns it; for an entity with Id 0, Save
        /// returns early and nothing is written.
        /// </summary>
        public override void Remove(VacunaLista vacunaLista)
        {
            vacunaLista.IsDeleted = 1;
            Save(vacunaLista);
        }

        public override VacunaLista Add(VacunaLista vacunaLista)
        {
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            // Reserves the next PKID from LK_VACUNA_LISTA_PKID_GEN; the single-row rdb$database
            // makes the query return exactly one value.
            var cmd = new FbCommand("SELECT GEN_ID(LK_VACUNA_LISTA_PKID_GEN,1) AS ID FROM rdb$database; ", security.Connection) 
                { CommandType = CommandType.Text };

            try
            {
                using (var dr = cmd.ExecuteReader())
                if (dr.Read())
                {
                    // Convert.ToInt16 throws OverflowException for generator values above 32767,
                    // e.g. 32768.
                    var id = Convert.ToInt16(dr["ID"]);
                    var sql = string.Format("INSERT INTO LK_VACUNA_LISTA (PKID, VACUNACATID, VACUNAID) VALUES ({0},{1},{2});", 
                        id,
                        vacunaLista.Categoria.Id,
                        vacunaLista.Vacuna.Id);
                    var transaction = security.Connection.BeginTransaction();
                    cmd = new FbCommand(sql, security.Connection, transaction) { CommandType = CommandType.Text };
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();
                    // Id is set only after the insert commits; if it fails, the entity keeps its
                    // old Id.
                    vacunaLista.Id = id;
                }
            }
            finally
            {
                security.Disconnect();
            }
            return vacunaLista;
        }

    }

   
}
