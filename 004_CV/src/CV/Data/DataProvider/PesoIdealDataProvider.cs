/*
 * Reads and writes the ideal-weight table LK_PESO_IDEAL: for a height in meters (two decimals)
 * and a gender, one row per frame size (Talla) with the minimum and maximum weight. The rows are
 * loaded by the 4013 update (UpdateSqlDataProvider.ImportPesoIdeal4013 reads peso_ideal.cv6t,
 * one "altura,genero,talla,minimo,maximo" line per row), which looks each line up with
 * Get(altura, genero, talla) and then adds or saves it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    public class PesoIdealDataProvider : BaseDataProvider<PesoIdeal>
    {
        /// <summary>
        /// Maps one LK_PESO_IDEAL row to an entity, and every Get overload here goes through it.
        /// PESOIDEALID must hold an int for the cast, and a NULL in ALTURA, MINIMO or MAXIMO makes
        /// Convert.ToDecimal throw, while a NULL GENERO or TALLA becomes an empty string.
        /// </summary>
        public override PesoIdeal Get(DataRow row)
        {
            var pesoIdeal = new PesoIdeal
            {
                Id = (int)row["PESOIDEALID"],
                Altura = Convert.ToDecimal(row["ALTURA"]),
                Genero = row["GENERO"].ToString(),
                Talla = row["TALLA"].ToString(),
                Minimo = Convert.ToDecimal(row["MINIMO"]),
                Maximo = Convert.ToDecimal(row["MAXIMO"])
            };

            // Convert.ToDateTime throws on DBNull, so a NULL or unconvertible creation date falls
            // back to the default date instead of failing the whole row.
            try
            {
                pesoIdeal.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                pesoIdeal.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // A NULL ISDELETED leaves IsDeleted at whatever the new entity started with.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                pesoIdeal.IsDeleted = (short)row["ISDELETED"];
            }

            return pesoIdeal;
        }

        public override PesoIdeal Get(int id)
        {
            var parameters = new List<FbParameter> { new FbParameter("@PESOIDEALID", id) };
            // The ISDELETED = 0 filter makes a soft-deleted id read the same as an id with no row.
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM LK_PESO_IDEAL WHERE PESOIDEALID = @PESOIDEALID AND ISDELETED = 0;", parameters);

            // With no matching row the caller gets a blank PesoIdeal holding the entity's
            // defaults, so the result is never null.
            var pesoIdeal = new PesoIdeal();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                pesoIdeal = Get(dataSet.Tables[0].Rows[0]);
            }

            return pesoIdeal;
        }

        public override IList<PesoIdeal> Get()
        {
            // Ordering by gender, then height, then minimum weight keeps each height's frame sizes
            // together and lightest first within a gender.
            var dataSet = GetDataSet("SELECT * FROM LK_PESO_IDEAL WHERE ISDELETED = 0 ORDER BY GENERO, ALTURA, MINIMO;");
            var list = new List<PesoIdeal>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                list.Add(Get(row));
            }

            return list;
        }

        /// <summary>
        /// The row for a height, gender and frame size as the update file writes them, or a new
        /// PesoIdeal (Id 0) when there is none. The height text is converted as the caller
        /// converts it before storing.
        /// </summary>
        public PesoIdeal Get(string altura, string genero, string talla)
        {
            // Convert.ToDecimal parses with the current culture, so the height text must use that
            // culture's decimal separator. A null string gives 0, and non-numeric text throws
            // FormatException before any query runs. A null gender or frame size is sent as an
            // empty string, which matches how Save and Add store nulls.
            var parameters = new List<FbParameter>
            {
                new FbParameter("@ALTURA", Convert.ToDecimal(altura)),
                new FbParameter("@GENERO", genero ?? string.Empty),
                new FbParameter("@TALLA", talla ?? string.Empty)
            };
            // FIRST 1 with no ORDER BY returns a single row, whichever the database yields first,
            // even if several live rows share the same height, gender and frame size.
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM LK_PESO_IDEAL WHERE ALTURA = @ALTURA AND GENERO = @GENERO AND TALLA = @TALLA AND ISDELETED = 0;", parameters);

            var pesoIdeal = new PesoIdeal();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                pesoIdeal = Get(dataSet.Tables[0].Rows[0]);
            }

            return pesoIdeal;
        }

        /// <summary>
        /// Every frame size for a height (meters) and gender, lightest first.
        /// </summary>
        public IList<PesoIdeal> GetAllTallas(decimal altura, string genero)
        {
            var parameters = new List<FbParameter>
            {
                new FbParameter("@ALTURA", altura),
                new FbParameter("@GENERO", genero ?? string.Empty)
            };
            // When the height and gender have no live rows, the result is an empty list, never
            // null.
            var dataSet = GetDataSet("SELECT * FROM LK_PESO_IDEAL WHERE ALTURA = @ALTURA AND GENERO = @GENERO AND ISDELETED = 0 ORDER BY MINIMO;", parameters);
            var list = new List<PesoIdeal>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                list.Add(Get(row));
            }

            return list;
        }

        public override PesoIdeal Save(PesoIdeal pesoIdeal)
        {
            // Save only updates. An entity with Id 0 has no row yet and comes back untouched, so
            // new rows have to go through Add.
            if (pesoIdeal.Id == 0)
            {
                return pesoIdeal;
            }

            // Every column except the id and creation date is written from the entity, so any
            // field the caller left unset overwrites what is stored.
            const string sql = @"UPDATE    LK_PESO_IDEAL
                 SET        ALTURA      = @ALTURA,
                            GENERO      = @GENERO,
                            TALLA       = @TALLA,
                            MINIMO      = @MINIMO,
                            MAXIMO      = @MAXIMO,
                            ISDELETED   = @ISDELETED
                WHERE       PESOIDEALID = @PESOIDEALID;";

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@ALTURA", pesoIdeal.Altura);
            command.Parameters.AddWithValue("@GENERO", pesoIdeal.Genero ?? string.Empty);
            command.Parameters.AddWithValue("@TALLA", pesoIdeal.Talla ?? string.Empty);
            command.Parameters.AddWithValue("@MINIMO", pesoIdeal.Minimo);
            command.Parameters.AddWithValue("@MAXIMO", pesoIdeal.Maximo);
            command.Parameters.AddWithValue("@ISDELETED", pesoIdeal.IsDeleted);
            command.Parameters.AddWithValue("@PESOIDEALID", pesoIdeal.Id);

            // The finally closes the connection whether or not the update throws, and the commit
            // runs only after ExecuteNonQuery succeeds.
            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return pesoIdeal;
        }

        public override void Remove(PesoIdeal pesoIdeal)
        {
            // Removal is a soft delete: ISDELETED = 1 hides the row from every read here, since
            // they all filter on ISDELETED = 0. For an entity with Id 0, Save writes nothing,
            // though the flag is still set on the object.
            pesoIdeal.IsDeleted = 1;
            Save(pesoIdeal);
        }

        /// <summary>
        /// Inserts the whole row: the update import calls Add alone for new rows.
        /// </summary>
        public override PesoIdeal Add(PesoIdeal pesoIdeal)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            // GEN_ID advances LK_PESO_IDEAL_ID_GEN by one and reads the new value through
            // rdb$database, Firebird's one-row system table, so each call reserves its own id
            // before the insert.
            var command = new FbCommand("SELECT GEN_ID(LK_PESO_IDEAL_ID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = CommandType.Text
            };

            try
            {
                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    // The reader is closed before the insert runs on the same connection.
                    reader.Close();

                    // ISDELETED and FECHADECREACION are not supplied, so their values for the new
                    // row come from the table definition. The reads here return the row only when
                    // ISDELETED ends up 0.
                    const string sql = @"INSERT INTO LK_PESO_IDEAL (PESOIDEALID, ALTURA, GENERO, TALLA, MINIMO, MAXIMO)
                                        VALUES (@PESOIDEALID, @ALTURA, @GENERO, @TALLA, @MINIMO, @MAXIMO);";

                    var transaction = cvSecurity.Connection.BeginTransaction();
                    command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
                    command.Parameters.AddWithValue("@PESOIDEALID", id);
                    command.Parameters.AddWithValue("@ALTURA", pesoIdeal.Altura);
                    command.Parameters.AddWithValue("@GENERO", pesoIdeal.Genero ?? string.Empty);
                    command.Parameters.AddWithValue("@TALLA", pesoIdeal.Talla ?? string.Empty);
                    command.Parameters.AddWithValue("@MINIMO", pesoIdeal.Minimo);
                    command.Parameters.AddWithValue("@MAXIMO", pesoIdeal.Maximo);

                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // The id is copied onto the entity only after the commit. If the generator
                    // query yields no row, the entity comes back with its Id unchanged.
                    pesoIdeal.Id = id;
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return pesoIdeal;
        }
    }
}
