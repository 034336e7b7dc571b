/*
 * Handles medication catalogs in LK_MEDICAMENTO_CATALOGO: it reads live rows, updates by
 * CATALOGOID and soft-deletes. Remove cascades. It finds the catalog's entries through
 * MedicamentoListaDataProvider, removes each entry and the medication that entry refers to, and
 * only then saves the catalog with IsDeleted = 1. Add reserves an id from the generator
 * LK_MEDICAMENTO_CATALOGOID_GEN and inserts it together with the cleaned catalog name. Get(string)
 * loads every live catalog and matches the name in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CV.Core.Entities;
using System.Data;
using CV.Data;

namespace CV.Data.DataProvider
{
    public class MedicamentoCatalogoDataProvider : BaseDataProvider<MedicamentoCatalogo>
    {
        /// <summary>
        /// Convert.ToInt16 accepts only ids from -32768 to 32767 and throws OverflowException for
        /// larger values. A DBNull CATALOGO becomes an empty string.
        /// </summary>
        public override MedicamentoCatalogo Get(DataRow row)
        {
            var medicamentoCatalogo = new MedicamentoCatalogo
            {
                Id = Convert.ToInt16(row["CATALOGOID"]),
                Catalogo = row["CATALOGO"].ToString()                
            };

            // If FECHADECREACION fails to convert, including when it is DBNull, the parsed
            // Functions.DefaultDate is stored instead.
            try
            {
                medicamentoCatalogo.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);                
            }
            catch
            {
                medicamentoCatalogo.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // The column is unboxed as short and then widened to int.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                medicamentoCatalogo.IsDeleted = (int)(short)row["ISDELETED"];
            }

            return medicamentoCatalogo;
        }

        /// <summary>
        /// When no live row matches, the result is a newly constructed catalog rather than null.
        /// </summary>
        public override MedicamentoCatalogo Get(int id)
        {
            string query = string.Format(
                "SELECT FIRST 1 * FROM LK_MEDICAMENTO_CATALOGO WHERE CATALOGOID = {0} AND ISDELETED = 0;", id);

            DataSet ds = GetDataSet(query);
            MedicamentoCatalogo medicamentoCatalogo = new MedicamentoCatalogo();
            if (ds.Tables[0].Rows.Count > 0)
            {
                medicamentoCatalogo = Get(ds.Tables[0].Rows[0]);
            }

            return medicamentoCatalogo;
        }

        /// <summary>
        /// Maps every live row; an empty table gives an empty list.
        /// </summary>
        public override IList<MedicamentoCatalogo> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM LK_MEDICAMENTO_CATALOGO WHERE ISDELETED = 0;");
            List<MedicamentoCatalogo> medicamentoCatalogo = new List<MedicamentoCatalogo>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    MedicamentoCatalogo _medicamentoCatalogo = Get(dr);
                    medicamentoCatalogo.Add(_medicamentoCatalogo);
                }
            }

            return medicamentoCatalogo;
        }

        /// <summary>
        /// An Id of 0 means the catalog was never added, so it is returned without an update.
        /// </summary>
        public override MedicamentoCatalogo Save(MedicamentoCatalogo medicamentoCatalogo)
        {
            if (medicamentoCatalogo.Id == default(int))
            {
                return medicamentoCatalogo;
            }

            // CATALOGO is bound as @CATALOGO; string.Format fills only slots 1 and 2.
            string query = 
                @"UPDATE    LK_MEDICAMENTO_CATALOGO 
                 SET        CATALOGO        = @CATALOGO,                            
                            ISDELETED       = {1}
                WHERE       CATALOGOID      = {2};";

            // The name passes through Functions.RemoveSpecialCharacters, and a null result binds
            // as an empty string.
            var catalogo = Functions.RemoveSpecialCharacters(medicamentoCatalogo.Catalogo);            

            string command = string.Format(query, catalogo, medicamentoCatalogo.IsDeleted, medicamentoCatalogo.Id);

            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FirebirdSql.Data.FirebirdClient.FbTransaction myTransaction = cvSecurity.Connection.BeginTransaction();
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(command, cvSecurity.Connection, myTransaction)
            {
                CommandType = CommandType.Text,
            };
            cmd.Parameters.AddWithValue("@CATALOGO", catalogo ?? string.Empty);

            try
            {
                cmd.ExecuteNonQuery();

                myTransaction.Commit();
                myTransaction.Dispose();
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return medicamentoCatalogo;
        }

        /// <summary>
        /// The flag is set first, but it is written only by the final Save, after all linked
        /// entries and medications have been removed.
        /// </summary>
        public override void Remove(MedicamentoCatalogo medicamentoCatalogo)
        {
            medicamentoCatalogo.IsDeleted = 1;

            var medicamentosDataProvider = new MedicamentoListaDataProvider();
            var medicamentoDataProvider = new MedicamentoDataProvider();

            // Loads the full list data set and filters it in memory. The filter compares
            // CatalogoId with the id written as a quoted string, so an Id of 5 gives [CatalogoId]
            // = '5'.
            var dataView = medicamentosDataProvider.GetDataSet().Tables[0].DefaultView;
            dataView.RowFilter = string.Format($"[CatalogoId] = '{medicamentoCatalogo.Id}'");

            // The filtered view is copied into a new DataSet because ToList takes a DataSet, and
            // this one holds only the rows for this catalog.
            DataSet ds = new DataSet();            
            var table = dataView.ToTable();
            ds.Tables.Add(table);

            var result = medicamentosDataProvider.ToList(ds);

            foreach (var medicamentoLista in result)
            {
                // Each entry is removed first, and then the medication it refers to.
                medicamentosDataProvider.Remove(medicamentoLista);

                // The medication is reloaded by the id stored in the entry before removal, so
                // Medicamento must be non-null on every entry.
                var medicamento = medicamentoDataProvider.Get(medicamentoLista.Medicamento.Id);
                medicamentoDataProvider.Remove(medicamento);
            }

            // The catalog is flagged deleted only after every linked entry has been processed.
            Save(medicamentoCatalogo);
        }

        /// <summary>
        /// The generator value is reserved with no transaction. The insert then writes that id and
        /// the cleaned name in its own transaction, and the entity gets the id after the commit.
        /// </summary>
        public override MedicamentoCatalogo Add(MedicamentoCatalogo medicamentoCatalogo)
        {
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(
                "SELECT GEN_ID(LK_MEDICAMENTO_CATALOGOID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = System.Data.CommandType.Text,
            };

            try
            {                
                FirebirdSql.Data.FirebirdClient.FbDataReader dr = cmd.ExecuteReader();

                // If the generator returns no row, nothing is inserted and the entity keeps its
                // previous Id.
                if (dr.Read())
                {
                    int id = Convert.ToInt32(dr["ID"]);
                    // The reader is closed before the same connection runs the insert.
                    dr.Close();

                    // Only the id goes through string.Format; the name is bound as @CATALOGO, and
                    // a null cleaned name is sent as an empty string.
                    string query = "INSERT INTO LK_MEDICAMENTO_CATALOGO (CATALOGOID, CATALOGO) VALUES ({0},@CATALOGO);";
                    var catalogo = Functions.RemoveSpecialCharacters(medicamentoCatalogo.Catalogo);
                    string command = string.Format(query, id);

                    FirebirdSql.Data.FirebirdClient.FbTransaction myTransaction = cvSecurity.Connection.BeginTransaction();
                    cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(command, cvSecurity.Connection, myTransaction)
                    {
                        CommandType = System.Data.CommandType.Text,
                    };
                    cmd.Parameters.AddWithValue("@CATALOGO", catalogo ?? string.Empty);

                    cmd.ExecuteNonQuery();

                    myTransaction.Commit();
                    myTransaction.Dispose();

                    medicamentoCatalogo.Id = id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return medicamentoCatalogo;
        }

        /// <summary>
        /// Searches every live catalog in memory for an exact, case-sensitive name match and
        /// returns null when there is none.
        /// </summary>
        public MedicamentoCatalogo Get(string catalogo) {
            return this.Get().ToList().Find(x => x.Catalogo == catalogo);            
        }
    }
}
