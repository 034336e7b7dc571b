/*
 * Maps rows of LK_FORMA_PAGO to FormaDePago entities and writes them back to the Firebird
 * database. Reads go through the base class's GetDataSet and convert each row with Get(DataRow),
 * loading only rows with ISDELETED = 0. Add takes a new key from a generator and inserts, Save
 * updates an existing row by key, and Remove marks the row deleted through Save. Each write opens
 * its own connection and disconnects in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using CV.Core.Entities;


namespace CV.Data.DataProvider
{
	public class FormaDePagoDataProvider : BaseDataProvider<FormaDePago>
	{
		#region IDataProvader<Categoria, int> Members

        public override FormaDePago Get(DataRow row)
        {
            FormaDePago item = new FormaDePago();
            // The value is unboxed as short first because a boxed short cannot be unboxed directly
            // to int; a column of any other type throws here.
            item.Id = (int)(short)row["FORMAPAGOID"];
            item.Descripcion = row["DESCRIPCION"].ToString();
            
            // Any failure converting the date, including a DBNull value, falls back to
            // Functions.DefaultDate rather than failing the row.
            try
			{
				item.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
			}
			catch 
			{			 
				item.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
			}

			if (!Convert.IsDBNull(row["ISDELETED"]))
			{
				item.IsDeleted = (int)((short)row["ISDELETED"]);
			}

            return item;
        }

        public override FormaDePago Get(int id)
        {
            string query = "SELECT FIRST 1 * FROM LK_FORMA_PAGO " +
                            "WHERE FORMAPAGOID = " + id + " AND ISDELETED = 0;";

            DataSet ds = this.GetDataSet(query);
            FormaDePago item = new FormaDePago();
            // No match, or a soft-deleted row, yields the freshly constructed item, never null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                item = this.Get(ds.Tables[0].Rows[0]);
            }

            return item;
        }

        public override IList<FormaDePago> Get()
        {
            DataSet ds = this.GetDataSet("SELECT * FROM LK_FORMA_PAGO WHERE ISDELETED = 0;");
            List<FormaDePago> mall = new List<FormaDePago>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    FormaDePago item = this.Get(row);
                    mall.Add(item);
                }
            }
            return mall;
        }

        public override FormaDePago Save(FormaDePago formaDePago)
        {
            // Id 0 means the item was never added, so nothing is written; new items must go
            // through Add.
            if (formaDePago.Id == 0)
            {
                return formaDePago;
            }

            const string update = @"UPDATE    LK_FORMA_PAGO 
                 SET        DESCRIPCION  = @DESCRIPCION,
                            ISDELETED   = {0}
                WHERE       FORMAPAGOID    = {1};";

            string descripcion = Functions.RemoveSpecialCharacters(formaDePago.Descripcion);
            
            // Only the numbers are formatted into the text, and the description is bound as a
            // parameter; IsDeleted 1 and Id 7 give ISDELETED = 1 WHERE FORMAPAGOID = 7.
            string query = string.Format(update,
                                            formaDePago.IsDeleted,
                                            formaDePago.Id);
                                        
            CvSecurity cvs = new CvSecurity();
            cvs.Connect(CvSecurity.Database.MiConsultorio);
            FbTransaction tr = cvs.Connection.BeginTransaction();

            FbCommand cmd = new FbCommand(query, cvs.Connection, tr);
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@DESCRIPCION", descripcion);

            try
            {
                cmd.ExecuteNonQuery();
                tr.Commit();
                tr.Dispose();
            }

            finally
            {
                cvs.Disconnect();
            }
            return formaDePago;
        }

        public override void Remove(FormaDePago formaDePago)
        {
            // Soft delete: the row stays but both Get queries skip it; an item with Id 0 is left
            // untouched because Save returns early.
            formaDePago.IsDeleted = 1;
            this.Save(formaDePago);
        }

        public override FormaDePago Add(FormaDePago formaDePago)
        {
            CvSecurity cvs = new CvSecurity();
            cvs.Connect(CvSecurity.Database.MiConsultorio);
            // GEN_ID with step 1 advances the generator and returns the new value outside the
            // insert's transaction, so the number is used up even if the insert fails.
            FbCommand cmd1 = new FbCommand("SELECT GEN_ID(LK_FORMA_PAGO_ID_GEN,1) AS ID " +
                                      "FROM rdb$database; ", cvs.Connection);
            cmd1.CommandType = CommandType.Text;

            try
            {
                using (FbDataReader reader = cmd1.ExecuteReader())
                if (reader.Read())
                {
                    int id = Convert.ToInt32(reader["ID"]);
                    reader.Close();

                    const string insertInto = @"INSERT INTO LK_FORMA_PAGO (FORMAPAGOID, DESCRIPCION) VALUES ({0},@DESCRIPCION);";

                    string descripcion = Functions.RemoveSpecialCharacters(formaDePago.Descripcion);

                    string query = string.Format(insertInto, 
                                                    id);

                    FbTransaction tr = cvs.Connection.BeginTransaction();

                    cmd1 = new FbCommand(query, cvs.Connection, tr);
                    cmd1.CommandType = CommandType.Text;
                    cmd1.Parameters.AddWithValue("@DESCRIPCION", descripcion);
                    cmd1.ExecuteNonQuery();
                    tr.Commit();
                    tr.Dispose();
                    // Id is set only after the commit; if the generator query returned no row,
                    // nothing is inserted and the old Id is kept.
                    formaDePago.Id = id;

                }
            }
            finally
            {
                cvs.Disconnect();
            }
            return formaDePago;
        }
        #endregion
    }
}
