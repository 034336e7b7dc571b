/*
 * Reads and writes laboratory categories in LK_EDL_CAT, using the inherited GetDataSet and the row
 * mapper Get(DataRow), and reads only rows with ISDELETED = 0. Save updates a row by EDL_CATID,
 * and Remove flags the row deleted by calling Save. Add inserts through the stored procedure
 * SP_EDL_INS_CATEGORIA and gets the new id back in an output parameter. Every write opens its own
 * connection and transaction and disconnects in a finally block.
 */
using System;
using System.Collections.Generic;
using CV.Core.Entities;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using CV.Core;

namespace CV.Data.DataProvider
{
#pragma warning disable CS0618 // Type or member is obsolete
    public class LaboratorioCategoriaDataProvider : BaseDataProvider<LaboratorioCategoria>
    {
        /// <summary>
        /// EDL_CATID must be a non-null integer because it is unboxed directly. A DBNull CATEGORIA
        /// becomes an empty string.
        /// </summary>
        public override LaboratorioCategoria Get(DataRow row)
        {
            var categoria = new LaboratorioCategoria
            {
                Id = (int)row["EDL_CATID"],
                Categoria = row["CATEGORIA"].ToString(),                
            };

            // CV3_EDL_CATID is optional and is copied only when it is not DBNull.
            if (!Convert.IsDBNull(row["CV3_EDL_CATID"]))
            {
                categoria.Cv3EdlCatId = (int)row["CV3_EDL_CATID"];
            }

            // If FECHADECREACION fails to convert, including when it is DBNull, the parsed
            // Functions.DefaultDate is stored instead.
            try
            {
                categoria.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch {   
         
                categoria.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // The value is unboxed as short to match its stored type and then widened to int.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                categoria.IsDeleted = (int)(short)row["ISDELETED"];
            }

            return categoria;
        }

        /// <summary>
        /// A missing id, or a row that is already deleted, yields a newly constructed category
        /// rather than null.
        /// </summary>
        public override LaboratorioCategoria Get(int id)
        {
            string query = string.Format(
                "SELECT FIRST 1 * FROM LK_EDL_CAT WHERE EDL_CATID = {0} AND ISDELETED = 0;", id);

            DataSet ds = GetDataSet(query);
            LaboratorioCategoria categoria = new LaboratorioCategoria();
            if (ds.Tables[0].Rows.Count > 0)
            {
                categoria = Get(ds.Tables[0].Rows[0]);
            }

            return categoria;
        }

        /// <summary>
        /// Maps each live row; a table with no rows gives an empty list.
        /// </summary>
        public override IList<LaboratorioCategoria> Get()
        {
            DataSet ds = GetDataSet("SELECT * FROM LK_EDL_CAT WHERE ISDELETED = 0;");
            List<LaboratorioCategoria> laboratorioCategoria = new List<LaboratorioCategoria>();
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    LaboratorioCategoria _laboratorioCategoria = Get(dr);
                    laboratorioCategoria.Add(_laboratorioCategoria);
                }
            }

            return laboratorioCategoria;
        }

        /// <summary>
        /// An Id of 0 marks a category that was never added, so it is returned without an update.
        /// </summary>
        public override LaboratorioCategoria Save(LaboratorioCategoria laboratorioCategoria)
        {
            if (laboratorioCategoria.Id == default(int))
            {
                return laboratorioCategoria;
            }

            // CATEGORIA is bound as the @CATEGORIA parameter; string.Format fills only slots 1 to
            // 3.
            string query =
                @"UPDATE    LK_EDL_CAT 
                 SET        CATEGORIA     = @CATEGORIA,                            
                            CV3_EDL_CATID = {1},                            
                            ISDELETED     = {2}
                WHERE       EDL_CATID     = {3};";

            // The category text is cleaned before binding, and a null result is sent as an empty
            // string.
            var categoria = Functions.RemoveSpecialCharacters(laboratorioCategoria.Categoria);            

            string command = string.Format(query, categoria, laboratorioCategoria.Cv3EdlCatId, laboratorioCategoria.IsDeleted, laboratorioCategoria.Id);

            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FirebirdSql.Data.FirebirdClient.FbTransaction myTransaction = cvSecurity.Connection.BeginTransaction();
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(command, cvSecurity.Connection, myTransaction)
            {
                CommandType = CommandType.Text,
            };
            cmd.Parameters.AddWithValue("@CATEGORIA", categoria ?? string.Empty);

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

            return laboratorioCategoria;
        }

        /// <summary>
        /// Soft delete: sets IsDeleted to 1 on the caller's object and writes it through Save.
        /// </summary>
        public override void Remove(LaboratorioCategoria laboratorioCategoria)
        {
            laboratorioCategoria.IsDeleted = 1;
            Save(laboratorioCategoria);
        }

        /// <summary>
        /// Runs SP_EDL_INS_CATEGORIA inside one transaction. The generated EDL_CATID is copied into
        /// the entity only after the commit succeeds.
        /// </summary>
        public override LaboratorioCategoria Add(LaboratorioCategoria laboratorioCategoria)
        {
            CvSecurity cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            var myTransaction = cvSecurity.Connection.BeginTransaction();

            var command = new FbCommand("SP_EDL_INS_CATEGORIA", cvSecurity.Connection, myTransaction)
            {
                CommandType = System.Data.CommandType.StoredProcedure,
            };

            // Categoria must be non-null because its Length is read. Text longer than 100
            // characters is cut to its first 100, so a 130-character name keeps characters 0 to
            // 99; the parameter is declared VarChar with size 200.
            var coincidences = laboratorioCategoria.Categoria;

            var fbParameter1 = new FbParameter
            {
                ParameterName = "@CATEGORIA",                
                FbDbType = FbDbType.VarChar,
                Size = 200,
                Value = coincidences.Length > 100 ? coincidences.Substring(0, 100) : coincidences,
                Direction = ParameterDirection.Input
            };

            var fbParameter2 = new FbParameter
            {
                ParameterName = "@CV3_EDL_CATID",
                FbDbType = FbDbType.Integer,
                Value = laboratorioCategoria.Cv3EdlCatId,
                Direction = ParameterDirection.Input
            };

            // No value is set on this parameter; the procedure fills it.
            var fbParameter3 = new FbParameter
            {
                ParameterName = "@EDL_CATID",
                FbDbType = FbDbType.Integer,                
                Direction = ParameterDirection.Output
            };

            command.Parameters.Add(fbParameter1);
            command.Parameters.Add(fbParameter2);
            command.Parameters.Add(fbParameter3);

            try
            {
                command.ExecuteNonQuery();

                myTransaction.Commit();
                myTransaction.Dispose();
                // The unboxing cast needs the output parameter to hold an int.
                laboratorioCategoria.Id = (int)fbParameter3.Value;

            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return laboratorioCategoria;
        }
    }
#pragma warning restore CS0618 // Type or member is obsolete
}
