/*
 * Maps LK_MEDICAMENTO_LISTA rows into MedicamentoLista entities; each row links a catalog entry, a
 * category and a medicamento by id, and all three objects are loaded. Every mapped row makes one
 * Get(int) call per related entity, through providers obtained from GenericSingleton. Add inserts
 * through a stored procedure that returns the new PKID. Save rewrites every foreign key plus the
 * deleted flag and rolls back on failure, while Remove is a soft delete done through Save.
 * GetDataSet and ToList form a second read path: the first fetches rows from a stored procedure,
 * and the second maps them with the same Get(DataRow).
 */
using System;
using System.Data;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using CV.Core.Entities;

namespace CV.Data.DataProvider
{
    public class MedicamentoListaDataProvider : BaseDataProvider<MedicamentoLista>
    {
        /// <summary>
        /// The three id columns are cast straight to int, so none of them may be NULL. Each related
        /// object comes from its provider's Get(int); a soft-deleted category comes back as an
        /// empty MedicamentoCategoria rather than null.
        /// </summary>
        public override MedicamentoLista Get(DataRow row)
        {
            MedicamentoLista medicamentoLista = new MedicamentoLista()
            {
                Id = (int)row["PKID"],
                                
                Catalogo = GenericSingleton<MedicamentoCatalogoDataProvider>
                                            .GetInstance()
                                            .Get((int)row["CATALOGOID"]),

                Categoria = GenericSingleton<MedicamentoCategoriaDataProvider>
                                             .GetInstance()
                                             .Get((int)row["MEDICAMENTOCATID"]),

                Medicamento = GenericSingleton<MedicamentoDataProvider>
                                              .GetInstance()
                                              .Get((int)row["MEDICAMENTOID"])
            };         

            // Any conversion error on FECHADECREACION, DBNull included, is replaced by
            // Functions.DefaultDate.
            try
            {
                medicamentoLista.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                medicamentoLista.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                // The flag may arrive boxed as either int or short, depending on the query that
                // produced the row. Int is tried first, and a failed unbox retries as short: for
                // example, a boxed short 1 throws on the int cast and is then read as 1 by the
                // fallback.
                try
                {
                    medicamentoLista.IsDeleted = (int)row["ISDELETED"];
                }
                catch(InvalidCastException)
                {
                    medicamentoLista.IsDeleted = (int)((short)row["ISDELETED"]);
                }
            }

            return medicamentoLista;
        }
                     
        public override MedicamentoLista Get(int id)
        {
            // FIRST 1 limits the result to a single row, and soft-deleted rows are excluded.
            string query = string.Format("SELECT FIRST 1 * FROM LK_MEDICAMENTO_LISTA WHERE PKID = {0} AND ISDELETED = 0;", id);
            DataSet dataset = GetDataSet(query);

            // When no active row has this PKID, a new empty MedicamentoLista is returned instead
            // of null.
            MedicamentoLista medicamentoLista = new MedicamentoLista();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                medicamentoLista = Get(dataset.Tables[0].Rows[0]);
            }
             
            return medicamentoLista;
        }
         
        public override IList<MedicamentoLista> Get()
        {
            // Only active rows are read, and an empty table gives an empty list.
            string query = "SELECT * FROM LK_MEDICAMENTO_LISTA WHERE ISDELETED = 0;";
            DataSet dataset = GetDataSet(query);

            List<MedicamentoLista> list = new List<MedicamentoLista>();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataset.Tables[0].Rows)
                {
                    MedicamentoLista medicamentoLista = Get(row);
                    list.Add(medicamentoLista);
                }
            }

            return list;
        }

        public override MedicamentoLista Save(MedicamentoLista medicamentoLista)
        {
            // An Id of 0 means the entity was never inserted, so nothing is written and the object
            // is returned as is.
            if (medicamentoLista.Id == 0) { return medicamentoLista; }

            // Every value here is numeric, so the whole statement is formatted. Catalogo,
            // Categoria and Medicamento must all be non-null, because their Id is read.
            string command = string.Format("UPDATE    LK_MEDICAMENTO_LISTA \r\n" +
                                           "SET        CATALOGOID          = {0},\r\n" +
                                                      "MEDICAMENTOCATID    = {1},\r\n" +
                                                      "MEDICAMENTOID       = {2},                            \r\n" +
                                                      "ISDELETED           = {3}\r\n" +
                                           "WHERE       PKID                = {4};",
                                                        medicamentoLista.Catalogo.Id,
                                                        medicamentoLista.Categoria.Id,
                                                        medicamentoLista.Medicamento.Id,
                                                        medicamentoLista.IsDeleted,
                                                        medicamentoLista.Id);

            CvSecurity connection = new CvSecurity();
            connection.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = connection.Connection.BeginTransaction();
            FbCommand fbCommand = new FbCommand(command, connection.Connection, transaction) { CommandType = CommandType.Text };

            // On any failure the transaction is rolled back and the exception is rethrown. On both
            // paths, finally disposes the command and the transaction and then disconnects.
            try
            {
                fbCommand.ExecuteNonQuery();

                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                fbCommand.Dispose();
                transaction.Dispose();
                connection.Disconnect();
            }

            return medicamentoLista;
        }

        public override void Remove(MedicamentoLista medicamentoLista)
        {
            // This is a soft delete: the row keeps its data and is only hidden from the ISDELETED
            // = 0 queries.
            medicamentoLista.IsDeleted = 1;
            Save(medicamentoLista);
        }

        public override MedicamentoLista Add(MedicamentoLista medicamentoLista)
        {
            CvSecurity connection = new CvSecurity();
            connection.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction transaction = connection.Connection.BeginTransaction();

            FbCommand command = new FbCommand("SP_MEDICAMENTO_INS_LISTA", connection.Connection, transaction)
            {
                CommandType = CommandType.StoredProcedure
            };

            // Only the ids of the related entities are sent, but all three objects must be set,
            // because each one's Id is read.
            FbParameter catalogoId = new FbParameter()
            {
                ParameterName = "@CATALOGOID",
                FbDbType = FbDbType.Integer,
                Value = medicamentoLista.Catalogo.Id,
                Direction = ParameterDirection.Input
            };

            FbParameter medicamentoCatId = new FbParameter()
            {
                ParameterName = "@MEDICAMENTOCATID",
                FbDbType = FbDbType.Integer,
                Value = medicamentoLista.Categoria.Id,
                Direction = ParameterDirection.Input
            };

            FbParameter medicamentoId = new FbParameter()
            {
                ParameterName = "@MEDICAMENTOID",
                FbDbType = FbDbType.Integer,
                Value = medicamentoLista.Medicamento.Id,
                Direction = ParameterDirection.Input
            };

            // The procedure fills @PKID with the new key, which is copied to the entity only after
            // the commit succeeds.
            FbParameter id = new FbParameter()
            {
                ParameterName = "@PKID",
                FbDbType = FbDbType.Integer,
                Direction = ParameterDirection.Output
            };

            command.Parameters.Add(catalogoId);
            command.Parameters.Add(medicamentoCatId);
            command.Parameters.Add(medicamentoId);
            command.Parameters.Add(id);

            try
            {
                command.ExecuteNonQuery();

                transaction.Commit();
                transaction.Dispose();

                medicamentoLista.Id = (int)id.Value;
            }
            finally
            {
                connection.Disconnect();
            }

            return medicamentoLista;
        }

        /// <summary>
        /// Reads through the SP_MEDICAMENTO_SEL_LISTA2 procedure without a transaction. Connect
        /// sits inside the try block, so Disconnect in finally runs even when connecting or filling
        /// fails.
        /// </summary>
        public DataSet GetDataSet()
        {
            DataSet dataset = new DataSet();

            CvSecurity connection = new CvSecurity();
            
            try
            {
                connection.Connect(CvSecurity.Database.MiConsultorio);

                FbCommand fbCommand = new FbCommand("SP_MEDICAMENTO_SEL_LISTA2", connection.Connection)
                {
                    CommandType = CommandType.StoredProcedure
                };

                FbDataAdapter adapter = new FbDataAdapter(fbCommand);
                // Fill adds one table per result set the procedure returns, but ToList reads only
                // the first.
                adapter.Fill(dataset);
            }
            finally
            {
                connection.Disconnect();
            }

            return dataset;
        }

        /// <summary>
        /// Expects a DataSet shaped like the one GetDataSet returns: at least one table whose rows
        /// carry every column Get(DataRow) reads. Each row is mapped with the same related-entity
        /// lookups that Get() performs.
        /// </summary>
        public IList<MedicamentoLista> ToList(DataSet dataset)
        {
            List<MedicamentoLista> list = new List<MedicamentoLista>();

            if (dataset.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataset.Tables[0].Rows)
                {
                    MedicamentoLista medicamentoLista = Get(row);
                    list.Add(medicamentoLista);
                }
            }

            return list;
        }
    }
}
