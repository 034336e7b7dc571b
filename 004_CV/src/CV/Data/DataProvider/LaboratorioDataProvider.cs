/*
 * Maps rows of the LK_EDL table to Laboratorio entities and writes them back through a Firebird
 * connection. All reads run inline SQL through the base class's GetDataSet, and every row passes
 * through Get(DataRow), so each read path shares one mapping. Inserts call a stored procedure that
 * returns the new key. Updates run a text UPDATE inside a transaction, and removal is a soft
 * delete that sets ISDELETED through Save. Each write opens its own CvSecurity connection and
 * disconnects it in a finally block.
 */
using System;
using System.Data;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    public class LaboratorioDataProvider : BaseDataProvider<Laboratorio>
    {
        /// <summary>
        /// EDLID is cast straight to int, so a DBNull there throws InvalidCastException instead of
        /// yielding a default.
        /// </summary>
        public override Laboratorio Get(DataRow row)
        {
            Laboratorio laboratorio = new Laboratorio()
            {
                Id = (int)row["EDLID"],
                Descripcion = row["DESCRIPCION"].ToString(),
                Notas = row["NOTAS"].ToString()
            };

            // CV3_EDLID may be NULL, so it is only copied when present; otherwise the entity keeps
            // its own default.
            if (!Convert.IsDBNull(row["CV3_EDLID"]))
            {
                laboratorio.Cv3EdlId = (int)row["CV3_EDLID"];
            }

            // Convert.ToDateTime throws on DBNull or an unconvertible value, and the bare catch
            // turns any such error into Functions.DefaultDate, so a row never fails on its
            // creation date.
            try
            {
                laboratorio.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                laboratorio.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // ISDELETED comes back boxed as a short, and unboxing it straight to int would throw,
            // so it is unboxed as short first and then widened.
            if(!Convert.IsDBNull(row["ISDELETED"]))
            {
                laboratorio.IsDeleted = (int)((short)row["ISDELETED"]);
            }

            return laboratorio;
        }
         
        public override Laboratorio Get(int id)
        {
            // FIRST 1 is Firebird's row limit. Because soft-deleted rows are filtered out, asking
            // for a removed id behaves the same as asking for one that does not exist.
            string query = string.Format("SELECT FIRST 1 * FROM LK_EDL WHERE EDLID = {0} AND ISDELETED = 0;", id);
            DataSet dataset = GetDataSet(query);

            // When no row matches, callers get a fresh Laboratorio rather than null, so they must
            // inspect its fields instead of testing for null.
            Laboratorio laboratorio = new Laboratorio();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                laboratorio = Get(dataset.Tables[0].Rows[0]);
            }

            return laboratorio;
        }
          
        public override IList<Laboratorio> Get()
        {
            // Only rows with ISDELETED = 0 are returned, and an empty table yields an empty list,
            // never null.
            string query = "SELECT * FROM LK_EDL WHERE ISDELETED = 0;";
            DataSet dataset = GetDataSet(query);

            List<Laboratorio> list = new List<Laboratorio>();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataset.Tables[0].Rows)
                {
                    Laboratorio laboratorio = Get(row);
                    list.Add(laboratorio);
                }
            }

            return list;
        }

        public override Laboratorio Save(Laboratorio laboratorio)
        {
            // An Id of 0 marks an entity that was never inserted, so nothing is written and the
            // object comes back unchanged. Remove goes through here too, so removing an unsaved
            // entity does nothing.
            if (laboratorio.Id == 0) { return laboratorio; }

            // The integer fields are formatted into the statement text, while the two free-text
            // fields are bound through named parameters.
            string template = "UPDATE    LK_EDL \r\n" +
                                         "SET        DESCRIPCION     = @DESCRIPCION,\r\n" +
                                                    "NOTAS           = @NOTAS,                            \r\n" +
                                                    "CV3_EDLID       = {0},                            \r\n" +
                                                    "ISDELETED       = {1}\r\n" +
                                         "WHERE       EDLID           = {2};";

            // Both texts pass through Functions.RemoveSpecialCharacters before binding, and a null
            // result is sent as DBNull by the coalescing below.
            string descripcion = Functions.RemoveSpecialCharacters(laboratorio.Descripcion);
            string notas = Functions.RemoveSpecialCharacters(laboratorio.Notas);

            string command = string.Format(template, laboratorio.Cv3EdlId,
                                                      laboratorio.IsDeleted,
                                                      laboratorio.Id);

            CvSecurity connection = new CvSecurity();
            connection.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = connection.Connection.BeginTransaction();
            FbCommand fbCommand = new FbCommand(command, connection.Connection, transaction) { CommandType = CommandType.Text };
            fbCommand.Parameters.AddWithValue("@DESCRIPCION", (object)descripcion ?? DBNull.Value);
            fbCommand.Parameters.AddWithValue("@NOTAS", (object)notas ?? DBNull.Value);

            // The commit is only reached after ExecuteNonQuery succeeds, and Disconnect runs in
            // finally, so the connection is released even when the update or commit throws.
            try
            {
                fbCommand.ExecuteNonQuery();

                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                connection.Disconnect();
            }

            return laboratorio;
        }

        public override void Remove(Laboratorio laboratorio)
        {
            // This is a soft delete: the row stays in LK_EDL with ISDELETED = 1, which every read
            // query here excludes.
            laboratorio.IsDeleted = 1;
            Save(laboratorio);
        }

        public override Laboratorio Add(Laboratorio laboratorio)
        {
            CvSecurity connection = new CvSecurity();
            connection.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = connection.Connection.BeginTransaction();

            FbCommand command = new FbCommand("SP_EDL_INS_LABORATORIO", connection.Connection, transaction)
            {
                CommandType = CommandType.StoredProcedure
            };

            // Add reads the Length of both Descripcion and Notas, so neither may be null.
            string descipcion = laboratorio.Descripcion;

            // Text longer than the parameter size is cut to fit. For example, a 250-character
            // description is sent as its first 200 characters, and notes are cut at 1000 the same
            // way.
            FbParameter descripcion = new FbParameter()
            {
                ParameterName = "@DESCRIPCION",
                FbDbType = FbDbType.VarChar,
                Size = 200,
                Value = descipcion.Length > 200 ? descipcion.Substring(0, 200) : descipcion,
                Direction = ParameterDirection.Input
            };

            string notas = laboratorio.Notas;

            FbParameter notaslab = new FbParameter()
            {
                ParameterName = "@NOTAS",
                FbDbType = FbDbType.VarChar,
                Size = 1000,
                Value = notas.Length > 1000 ? notas.Substring(0, 1000) : notas,
                Direction = ParameterDirection.Input
            };

            FbParameter cv3EdlId = new FbParameter()
            {
                ParameterName = "@CV3_EDLID",
                FbDbType = FbDbType.Integer,
                Value = laboratorio.Cv3EdlId,
                Direction = ParameterDirection.Input
            };

            // The procedure fills EDLID with the new key, and it is copied into laboratorio.Id
            // only after the commit succeeds.
            FbParameter id = new FbParameter()
            {
                ParameterName = "@EDLID",
                FbDbType = FbDbType.Integer,
                Direction = ParameterDirection.Output
            };

            command.Parameters.Add(descripcion);
            command.Parameters.Add(notaslab);
            command.Parameters.Add(cv3EdlId);
            command.Parameters.Add(id);

            try
            {
                command.ExecuteNonQuery();

                transaction.Commit();
                transaction.Dispose();

                laboratorio.Id = (int)id.Value;
            }
            finally
            {
                connection.Disconnect();
            }

            return laboratorio;
        }

        public Laboratorio GetByCv3Id(int cv3EdlId)
        {
            // Loads every non-deleted laboratorio and filters in memory; the cast holds because
            // Get() builds a List. Find returns null when no entry has that CV3_EDLID, and the
            // first match when several do.
            List<Laboratorio> list = (List<Laboratorio>)Get();

            return list.Find(x => x.Cv3EdlId == cv3EdlId);
        }
    }
}
