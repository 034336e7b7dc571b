/*
 * Reads and writes concept rows of LK_CARGO_CONCEPTO as CargoConcepto entities. Reads go through
 * the base class GetDataSet, map each row with Get(DataRow) and skip rows flagged ISDELETED. Save
 * only updates existing rows, Remove is a soft delete that sets the flag and calls Save, and Add
 * takes a fresh key from the LK_CARGO_CONCEPTO_ID_GEN generator before inserting. Save and Add
 * strip special characters from the description and run their write in a committed transaction on
 * their own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

// ReSharper disable once CheckNamespace

namespace CV.Data.DataProvider
{
    public class CargoConceptoDataProvider : BaseDataProvider<CargoConcepto>
    {
        public override CargoConcepto Get(DataRow row)
        {
            var cargoConcepto = new CargoConcepto
                              {
                                  Id = (int)row["CONCEPTOID"],
                                  Descripcion = row["DESCRIPCION"].ToString(),
                              };
            try
            {
                // A null or unconvertible creation date throws here, and the catch falls back to
                // Functions.DefaultDate instead.
                cargoConcepto.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                cargoConcepto.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                // ISDELETED arrives boxed as a short, so it is unboxed to short before widening to
                // int, because a direct (int) unbox would throw; a null flag leaves the entity's
                // default.
                cargoConcepto.IsDeleted = (int)(short)row["ISDELETED"];
            }
            return cargoConcepto;
        }

        public override CargoConcepto Get(int id)
        {
            // Returns an empty CargoConcepto with Id 0 when no row matches or the concept is
            // deleted.
            var sql = string.Format("SELECT FIRST 1 * FROM LK_CARGO_CONCEPTO WHERE CONCEPTOID = {0} AND ISDELETED = 0;", id);
            DataSet dataSet = GetDataSet(sql);
            var retorno = new CargoConcepto();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                retorno = Get(dataSet.Tables[0].Rows[0]);
            }
            return retorno;
        }

        public override IList<CargoConcepto> Get()
        {
            // Yields an empty list when no active concepts exist.
            const string sql = "SELECT * FROM LK_CARGO_CONCEPTO WHERE ISDELETED = 0;";
            var dataSet = GetDataSet(sql);
            var retorno = new List<CargoConcepto>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    var cargoConcepto = Get(row);
                    retorno.Add(cargoConcepto);
                }
            }
            return retorno;
        }

        public override CargoConcepto Save(CargoConcepto cargoConcepto)
        {
            // An Id of 0 marks an unsaved concept; it is returned untouched and nothing is
            // written, so new concepts must go through Add.
            if (cargoConcepto.Id == 0)
            {
                return cargoConcepto;
            }

            const string sqlCommand = "UPDATE    LK_CARGO_CONCEPTO \r\n" +
                                      "                 SET        DESCRIPCION  = @DESCRIPCION,\r\n" +
                                      "                            ISDELETED   = @ISDELETED\r\n" +
                                      "                WHERE       CONCEPTOID    = @CONCEPTOID;";
            string cleanedDescription = Functions.RemoveSpecialCharacters(cargoConcepto.Descripcion);
            string sql = sqlCommand;

            var cs = new CvSecurity();
            cs.Connect(CvSecurity.Database.MiConsultorio);
            FbTransaction fbTransaction = cs.Connection.BeginTransaction();

            FbCommand update = new FbCommand(sql, cs.Connection, fbTransaction);
            update.CommandType = CommandType.Text;
            // A description that is null after cleaning is stored as an empty string.
            update.Parameters.AddWithValue("@DESCRIPCION", cleanedDescription ?? string.Empty);
            update.Parameters.AddWithValue("@ISDELETED", cargoConcepto.IsDeleted);
            update.Parameters.AddWithValue("@CONCEPTOID", cargoConcepto.Id);
            try
            {
                // Execute Update
                update.ExecuteNonQuery();
                // If ExecuteNonQuery throws, Commit is skipped and the exception propagates, while
                // the finally block still disconnects.
                fbTransaction.Commit();
                fbTransaction.Dispose();

            }
            finally
            {
                cs.Disconnect();
            }
            return cargoConcepto;
        }


        public override void Remove(CargoConcepto cargoConcepto)
        {
            // Soft delete: the row stays in the table and the read queries filter it out; for an
            // Id of 0, Save writes nothing.
            cargoConcepto.IsDeleted = 1;
            Save(cargoConcepto);
        }

        public override CargoConcepto Add(CargoConcepto cargoConcepto)
        {
            var cs = new CvSecurity();
            cs.Connect(CvSecurity.Database.MiConsultorio);

            // GEN_ID with increment 1 advances the generator and returns the new value, which
            // becomes the key; this runs before the insert transaction and outside it.
            string sql = "SELECT GEN_ID(LK_CARGO_CONCEPTO_ID_GEN,1) AS ID FROM rdb$database; ";

            FbCommand getNewId = new FbCommand(sql, cs.Connection);
            getNewId.CommandType = CommandType.Text;

            try
            {
                FbDataReader dr = getNewId.ExecuteReader();
                if (dr.Read())
                {
                    int id = Convert.ToInt32(dr["ID"]);
                    // The reader is closed before the transaction starts and the insert runs on
                    // the same connection.
                    dr.Close();
                    const string sqlInsert = "INSERT INTO LK_CARGO_CONCEPTO (CONCEPTOID, DESCRIPCION) VALUES (@CONCEPTOID, @DESCRIPCION);";
                    string cleanedDescription = Functions.RemoveSpecialCharacters(cargoConcepto.Descripcion);

                    sql = sqlInsert;

                    FbTransaction fbTransaction = cs.Connection.BeginTransaction();

                    getNewId = new FbCommand(sql, cs.Connection, fbTransaction);
                    getNewId.CommandType = CommandType.Text;
                    getNewId.Parameters.AddWithValue("@CONCEPTOID", id);
                    getNewId.Parameters.AddWithValue("@DESCRIPCION", cleanedDescription ?? string.Empty);
                    getNewId.ExecuteNonQuery();
                    fbTransaction.Commit();
                    fbTransaction.Dispose();

                    // The entity gets its new Id only after the commit; if the generator query
                    // returns no row, nothing is inserted and the Id stays unchanged.
                    cargoConcepto.Id = id;
                }
            }
            finally
            {
                cs.Disconnect();
            }

            return cargoConcepto;
        }
    }
}
