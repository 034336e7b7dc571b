/*
 * Maps rows of LK_MEDICAMENTO_CAT to MedicamentoCategoria entities and persists them through
 * Firebird. Reads share Get(DataRow) through inline SQL that skips soft-deleted rows. Add calls a
 * stored procedure that returns the new key, and Save issues a text UPDATE in its own transaction.
 * Remove cascades: it soft-deletes every MedicamentoLista entry in the category along with the
 * Medicamento each one points to, then marks the category itself deleted through Save.
 */
using System;
using System.Data;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    public class MedicamentoCategoriaDataProvider : BaseDataProvider<MedicamentoCategoria>
    {
        /// <summary>
        /// MEDICAMENTOCATID and CATEGORIA must be present, since they are read with no null check.
        /// Only the creation date, the CV3 id and ISDELETED tolerate missing values.
        /// </summary>
        public override MedicamentoCategoria Get(DataRow row)
        {
            MedicamentoCategoria medicamentoCategoria = new MedicamentoCategoria()
            {
                Id = (int)row["MEDICAMENTOCATID"],
                Categoria = row["CATEGORIA"].ToString()
            };

            // Any failure converting FECHADECREACION, including DBNull, falls back to
            // Functions.DefaultDate instead of propagating.
            try
            {
                medicamentoCategoria.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                medicamentoCategoria.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // CV3_MEDICAMENTOCATID is optional and is copied only when the column is not NULL.
            if (!Convert.IsDBNull(row["CV3_MEDICAMENTOCATID"]))
            {
                medicamentoCategoria.Cv3MedicamentoCatId = (int)row["CV3_MEDICAMENTOCATID"];
            }
            // ISDELETED is a boxed short, so it is unboxed as short and then widened to int; a
            // direct int unbox would throw.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                medicamentoCategoria.IsDeleted = (int)((short)row["ISDELETED"]);
            }

            return medicamentoCategoria;
        }
         
        public override MedicamentoCategoria Get(int id)
        {
            string query = string.Format("SELECT FIRST 1 * FROM LK_MEDICAMENTO_CAT WHERE MEDICAMENTOCATID = {0} AND ISDELETED = 0;", id);
            DataSet dataset = GetDataSet(query);

            // A miss returns an empty category rather than null. As a result, lista rows that
            // point to a deleted category still map, but to an empty MedicamentoCategoria.
            MedicamentoCategoria medicamentoCategoria = new MedicamentoCategoria();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                medicamentoCategoria = Get(dataset.Tables[0].Rows[0]);
            }

            return medicamentoCategoria;
        }

        public override IList<MedicamentoCategoria> Get()
        {
            // Soft-deleted categories are excluded, and an empty result gives an empty list.
            string query = "SELECT * FROM LK_MEDICAMENTO_CAT WHERE ISDELETED = 0;";
            DataSet dataset = GetDataSet(query);

            List<MedicamentoCategoria> list = new List<MedicamentoCategoria>();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataset.Tables[0].Rows)
                {
                    MedicamentoCategoria medicamentoCategoria = Get(row);
                    list.Add(medicamentoCategoria);
                }
            }

            return list;
        }

        public override MedicamentoCategoria Save(MedicamentoCategoria medicamentoCategoria)
        {
            // An entity that was never inserted (Id 0) is returned without any database write.
            if(medicamentoCategoria.Id == 0) { return medicamentoCategoria; }

            // Numeric values are formatted into the statement. The category text is bound as
            // @CATEGORIA after RemoveSpecialCharacters, and a null value is sent as DBNull.
            string template = "UPDATE    LK_MEDICAMENTO_CAT \r\n" +
                                         "SET        CATEGORIA            = @CATEGORIA,                            \r\n" +
                                                    "CV3_MEDICAMENTOCATID = {0},\r\n" +
                                                    "ISDELETED            = {1}\r\n" +
                                         "WHERE       MEDICAMENTOCATID     = {2};";

            string categoria = Functions.RemoveSpecialCharacters(medicamentoCategoria.Categoria);

            string command = string.Format(template, medicamentoCategoria.Cv3MedicamentoCatId,
                                                      medicamentoCategoria.IsDeleted,
                                                      medicamentoCategoria.Id);

            CvSecurity connection = new CvSecurity();
            connection.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = connection.Connection.BeginTransaction();
            FbCommand fbCommand = new FbCommand(command, connection.Connection, transaction) { CommandType = CommandType.Text };
            fbCommand.Parameters.AddWithValue("@CATEGORIA", (object)categoria ?? DBNull.Value);

            // The connection is released in finally whether or not the update and commit succeed.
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

            return medicamentoCategoria;
        }

        public override void Remove(MedicamentoCategoria medicamentoCategoria)
        {
            // The flag is set on the object first but only written by the final Save, after the
            // cascade has run.
            medicamentoCategoria.IsDeleted = 1;

            MedicamentoListaDataProvider medicamentoListaDataProvider = new MedicamentoListaDataProvider();
            // Loading every lista entry maps each row through three further provider lookups, so
            // this cost grows with the whole list, not just this category.
            List<MedicamentoLista> list = (List<MedicamentoLista>)medicamentoListaDataProvider.Get();
            MedicamentoDataProvider medicamentoDataProvider = new MedicamentoDataProvider();

            // Entries are matched by category Id among the non-deleted lista rows.
            List<MedicamentoLista> filter = list.FindAll(x => x.Categoria.Id == medicamentoCategoria.Id);

            // Each entry is soft-deleted, and then its medicamento is reloaded by id and removed.
            // Each lista removal commits in its own transaction, so an exception partway through
            // leaves the earlier removals committed.
            foreach (MedicamentoLista medicamentoLista in filter)
            {
                medicamentoListaDataProvider.Remove(medicamentoLista);

                Medicamento medicamento = medicamentoDataProvider.Get(medicamentoLista.Medicamento.Id);

                medicamentoDataProvider.Remove(medicamento);
            }

            Save(medicamentoCategoria);
        }

        public override MedicamentoCategoria Add(MedicamentoCategoria medicamentoCategoria)
        {
            CvSecurity connection = new CvSecurity();
            connection.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = connection.Connection.BeginTransaction();

            FbCommand command = new FbCommand("SP_MEDICAMENTO_INS_CATEGORIA", connection.Connection, transaction)
            {
                CommandType = CommandType.StoredProcedure
            };

            // The category text is sent as given, with no truncation and no special-character
            // removal, under a declared size of 100.
            FbParameter categoria = new FbParameter()
            {
                ParameterName = "@CATEGORIA",
                FbDbType = FbDbType.VarChar,
                Size = 100,
                Value = medicamentoCategoria.Categoria,
                Direction = ParameterDirection.Input
            };

            FbParameter cv3MedicamentoCatId = new FbParameter()
            {
                ParameterName = "@CV3_MEDICAMENTOCATID",
                FbDbType = FbDbType.Integer,
                Value = medicamentoCategoria.Cv3MedicamentoCatId,
                Direction = ParameterDirection.Input
            };

            // The procedure returns the new MEDICAMENTOCATID through this output parameter, and it
            // is copied to the entity after the commit.
            FbParameter id = new FbParameter()
            {
                ParameterName = "@MEDICAMENTOCATID",
                FbDbType = FbDbType.Integer,
                Direction = ParameterDirection.Output
            };
             
            command.Parameters.Add(categoria);
            command.Parameters.Add(cv3MedicamentoCatId);
            command.Parameters.Add(id);

            try
            {
                command.ExecuteNonQuery();

                transaction.Commit();
                transaction.Dispose();

                medicamentoCategoria.Id = (int)id.Value;
            }
            finally
            {
                connection.Disconnect();
            }

            return medicamentoCategoria;
        }

        public MedicamentoCategoria Get(string categoria)
        {
            // Searches every non-deleted category in memory using an exact, case-sensitive string
            // comparison, and returns null when nothing matches.
            List<MedicamentoCategoria> categorias = (List<MedicamentoCategoria>)Get();

            return categorias.Find(x => x.Categoria == categoria);
        }
    }
}
