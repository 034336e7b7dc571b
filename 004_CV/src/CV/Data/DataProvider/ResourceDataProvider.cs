/*
 * Reads, adds, updates and soft-deletes resource rows in the Firebird table TBL_RESPALDO's sibling
 * TBL_RESOURCE, mapping each DataRow to a Resource through Get(DataRow). The two reading methods
 * skip rows whose ISDELETED is not 0, and so do GetByUsuarioId and the generator reset, which
 * build on them. Add takes a new key from TBL_RESOURCE_ID_GEN and inserts only the key and user
 * id, so the remaining columns are written by a later Save. Each write opens its own CvSecurity
 * connection, commits its own transaction and disconnects in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    public class ResourceDataProvider : BaseDataProvider<Resource>
    {
        /// <summary>
        /// COLOR, IMAGE, CUSTOMERFIELD1 and ISDELETED are assigned only when the column is not
        /// DBNull, so a null column leaves the property at whatever the Resource constructor set. A
        /// creation date that cannot be converted falls back to the parsed Functions.DefaultDate
        /// instead of throwing.
        /// </summary>
        public override Resource Get(DataRow row)
        {
            var resource = new Resource()
                               {
                                   Id = (int)row["UNIQUEID"],
                                   UsuarioId = (int)row["USUARIOID"],
                                   ResourceName = (string)row["RESOURCENAME"].ToString()
                               };

            if (! Convert.IsDBNull(row["COLOR"])) resource.Color = (int)row["COLOR"];
            if (!Convert.IsDBNull(row["IMAGE"])) resource.Image = Convert.ToByte(row["IMAGE"]);
            if (!Convert.IsDBNull(row["CUSTOMERFIELD1"])) resource.CustomerField1 = Convert.ToByte(row["CUSTOMERFIELD1"]);
            try { resource.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]); }catch { resource.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate); }
            if (!Convert.IsDBNull(row["ISDELETED"])) resource.IsDeleted = (short)row["ISDELETED"];


            return resource;
        }

        /// <summary>
        /// Looks up one non-deleted resource by key. When nothing matches, it returns a freshly
        /// constructed Resource rather than null.
        /// </summary>
        public override Resource Get(int id)
        {
            

            var sql = String.Format("SELECT FIRST 1 * FROM TBL_RESOURCE WHERE UNIQUEID = {0} AND ISDELETED = 0;", id);
            var ds = GetDataSet(sql);

            var user = new Resource();

            if (ds.Tables[0].Rows.Count > 0)
            {
                user = Get(ds.Tables[0].Rows[0]);
            }

            return user;
        }

        /// <summary>
        /// Returns every non-deleted resource in table order, or an empty list when there are none.
        /// </summary>
        public override IList<Resource> Get()
        {
           

            var ds = GetDataSet("SELECT * FROM TBL_RESOURCE WHERE ISDELETED = 0;");

            var users = new List<Resource>();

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
        /// A resource whose Id is 0 has no row yet, so it is returned unchanged without touching
        /// the database. Add must run first to obtain a key.
        /// </summary>
        public override Resource Save(Resource resource)
        {
           
            if (resource.Id == 0)
            {
                return resource;
            }



            const string sql = @"UPDATE    TBL_RESOURCE 	  
                SET 	    USUARIOID = {0},
                            RESOURCENAME = @RESOURCENAME,
                            COLOR = {2},
                            IMAGE = '{3}',                            
                            CUSTOMERFIELD1 = '{4}',
                            ISDELETED = '{5}'
                WHERE       UNIQUEID = '{6}';";


            // The cleaned name is bound through the @RESOURCENAME parameter, while the other
            // values are formatted straight into the SQL text.
            var resourceName = Functions.RemoveSpecialCharacters(resource.ResourceName);
            var resourceCF1 = resource.CustomerField1;
            var formatedSql = String.Format(sql, resource.UsuarioId, resourceName, resource.Color, resource.Image, resourceCF1, resource.IsDeleted, resource.Id); 

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            // The update runs inside its own transaction, which is committed only if
            // ExecuteNonQuery succeeds. Disconnect runs either way.
            var transaction = security.Connection.BeginTransaction();
            var command = new FirebirdSql.Data.FirebirdClient.FbCommand(formatedSql, security.Connection, transaction)
                              {
                                  CommandType = CommandType.Text
                              };
            command.Parameters.AddWithValue("@RESOURCENAME", resourceName);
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

            return resource;
        }

        /// <summary>
        /// Deletion is soft: the row stays and ISDELETED becomes 1, which hides it from every Get.
        /// Because Save skips Id 0, an unsaved resource is only flagged in memory.
        /// </summary>
        public override void Remove(Resource resource)
        {
            resource.IsDeleted = 1;
            Save(resource);
        }

        /// <summary>
        /// GEN_ID increments the generator by 1 and returns the new value, so every call consumes a
        /// key even if the insert later fails. If the read returns no row, the resource comes back
        /// with its Id unchanged.
        /// </summary>
        public override Resource Add(Resource resource)
        {

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            const string cmdText = "SELECT GEN_ID(TBL_RESOURCE_ID_GEN,1) AS ID FROM rdb$database; ";

            var cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(cmdText, security.Connection) { CommandType = CommandType.Text };
            try
            {

                var reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    // The reader is closed before the insert reuses the same connection.
                    reader.Close();

                    // Only the key and user id are stored here; name, color and the other columns
                    // stay at their database defaults until Save is called.
                    var sql = String.Format(@"INSERT INTO TBL_RESOURCE (UNIQUEID, USUARIOID) 
                                        VALUES ({0}, {1});", id, resource.UsuarioId);

                    var transaction = security.Connection.BeginTransaction();
                    cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, security.Connection, transaction) { CommandType = CommandType.Text };
                    cmd.ExecuteNonQuery();

                    



                    transaction.Commit();
                    transaction.Dispose();

                    resource.Id = id;
                }
            }
            finally
            {
                security.Disconnect();
            }
            return resource;

        }

        /// <summary>
        /// Scans all non-deleted resources and returns the first one with that user id, or null if
        /// none matches. The cast holds because Get() builds a List.
        /// </summary>
        public Resource GetByUsuarioId(int usuarioId)
        {
            return ((List<Resource>)Get()).Find(r => r.UsuarioId == usuarioId);
        }

        /// <summary>
        /// Restarts the key generator at the highest Id among non-deleted resources, so the next
        /// Add continues after it. For example, with Ids 3, 7 and 5 the sequence restarts at 7, and
        /// the next GEN_ID call returns 8. With no resources, nothing runs.
        /// </summary>
        public void UpdateGeneratorToLastResource()
        {
            var all = Get();
            if (all.Count > 0)
            {
                var lastDate = all[0];
                foreach (var r in all) if (r.Id > lastDate.Id) lastDate = r;
                if (lastDate != null)
                {

                    var security = new CvSecurity();
                    security.Connect(CvSecurity.Database.MiConsultorio);
                    var cmd =
                        new FirebirdSql.Data.FirebirdClient.FbCommand(
                            String.Format("ALTER SEQUENCE TBL_RESOURCE_ID_GEN RESTART WITH {0};", lastDate.Id),
                            security.Connection)
                        {
                            CommandType = CommandType.Text
                        };
                    try
                    {


                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        security.Disconnect();
                    }



                }
            }
        }
    }
}
