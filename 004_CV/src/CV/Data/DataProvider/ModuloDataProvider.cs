/*
 * Maps rows of table LK_MODULO to Modulo entities and writes them back to the MiConsultorio
 * Firebird database. Reads go through the inherited GetDataSet, and every row becomes an entity
 * through Get(DataRow), which each list reader reuses. Writes open their own CvSecurity
 * connection, run one command inside a transaction, and disconnect in a finally block. Deletion is
 * soft: Remove sets IsDeleted to 1 and goes through Save, and every query here filters
 * LK_MODULO.ISDELETED = 0. Add takes a new key from a generator and stores only the id and name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    /// <summary>
    ///     Data provider of Modulo
    /// </summary>
    public class ModuloDataProvider : BaseDataProvider<Modulo>
    {
        /// <summary>
        /// Builds one entity from a row. MODULOID is unboxed straight to int, so a null or
        /// non-integer value throws. A null MODULO or DESCRIPCION becomes an empty string, because
        /// DBNull.ToString() returns "".
        /// </summary>
        public override Modulo Get(DataRow row)
        {
            var modulo = new Modulo()
            {
                Id = (int)row["MODULOID"],
                Nombre = row["MODULO"].ToString(),
                Descripcion = row["DESCRIPCION"].ToString(),
            };

            // Any failure to convert the creation date, including DBNull, which Convert.ToDateTime
            // rejects, falls back to the parsed Functions.DefaultDate instead of failing the whole
            // row.
            try
            {
                modulo.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                modulo.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // When ISDELETED or ORDENARPOR is null, the property keeps the entity's default.
            // ISDELETED is unboxed as short, so the column must come back as a 16-bit integer or
            // the cast throws.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                modulo.IsDeleted = (short)row["ISDELETED"];
            }

            if (!Convert.IsDBNull(row["ORDENARPOR"]))
            {
                modulo.OrdernarPor = Convert.ToInt32(row["ORDENARPOR"]);
            }

            return modulo;
        }

        /// <summary>
        /// When no live row matches, an empty Modulo with Id 0 is returned, not null.
        /// </summary>
        public override Modulo Get(int id)
        {
            var commandText = $"SELECT FIRST 1 * FROM LK_MODULO WHERE MODULOID = {id} AND ISDELETED = 0;";
            var dataSet = GetDataSet(commandText);

            var modulo = new Modulo();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                modulo = Get(dataSet.Tables[0].Rows[0]);
            }

            return modulo;
        }

        /// <summary>
        /// Returns an empty list, never null, when no live modules exist.
        /// </summary>
        public override IList<Modulo> Get()
        {
            var dataSet = GetDataSet($"SELECT * FROM LK_MODULO WHERE ISDELETED = 0;");

            var modulos = new List<Modulo>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow modulo in dataSet.Tables[0].Rows)
                {
                    var nmodulo = Get(modulo);
                    modulos.Add(nmodulo);
                }
            }


            return modulos;
        }

        public override Modulo Save(Modulo modulo)
        {
            // Id 0 marks a module that Add has not stored yet. Save returns it without writing
            // anything, so a new module needs Add first.
            if (modulo.Id == 0)
            {
                return modulo;
            }

            var queryText = @"UPDATE    LK_MODULO 
                 SET        MODULO           = '{0}',
                            DESCRIPCION      = '{1}',
                            ORDENARPOR       = {2},                            
                            ISDELETED        = {3}
                WHERE       MODULOID         = {4};";


            // Name and description are passed through RemoveSpecialCharacters because the
            // formatted SQL places them inside single-quoted literals.
            var modulotStr = Functions.RemoveSpecialCharacters(modulo.Nombre);
            var descripcionStr = Functions.RemoveSpecialCharacters(modulo.Descripcion);

            var commandText = string.Format(queryText,
                modulotStr,
                descripcionStr,
                modulo.OrdernarPor,
                modulo.IsDeleted,
                modulo.Id
                );

            var securityManager = new CvSecurity();
            securityManager.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = securityManager.Connection.BeginTransaction();
            var command = new FbCommand(commandText, securityManager.Connection, transaction) { CommandType = CommandType.Text };
            // If ExecuteNonQuery throws, Commit is skipped, and the finally block still
            // disconnects.
            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                securityManager.Disconnect();
            }

            return modulo;
        }

        /// <summary>
        /// Soft delete. Because Save skips Id 0, removing a module that was never stored changes
        /// only the in-memory flag.
        /// </summary>
        public override void Remove(Modulo modulo)
        {
            modulo.IsDeleted = 1;
            Save(modulo);
        }

        public override Modulo Add(Modulo modulo)
        {
            var securityManager = new CvSecurity();
            securityManager.Connect(CvSecurity.Database.MiConsultorio);
            // GEN_ID advances the generator by 1 and returns the new value. It selects from the
            // single-row rdb$database table, so exactly one ID comes back.
            var command = new FbCommand("SELECT GEN_ID(LK_MODULO_MODULOID_GEN,1) AS ID FROM rdb$database; ", securityManager.Connection)
            {
                CommandType = CommandType.Text
            };
            try
            {
                var reader = command.ExecuteReader();
                // If no row is read, nothing is inserted and the module returns with its Id
                // unchanged.
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    // The reader is closed before the insert command runs on the same connection.
                    reader.Close();

                    // Only the key and name are inserted. Description, ORDENARPOR and ISDELETED
                    // are not written here, so they need a later Save.
                    string commandText = "INSERT INTO LK_MODULO (MODULOID, MODULO) VALUES ({0},'{1}');";

                    var modulotStr = Functions.RemoveSpecialCharacters(modulo.Nombre);

                    commandText = string.Format(commandText,
                        id,
                        modulotStr
                        );

                    var transaction = securityManager.Connection.BeginTransaction();
                    command = new FbCommand(commandText, securityManager.Connection, transaction) { CommandType = CommandType.Text };

                    command.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    modulo.Id = id;
                }
            }
            finally
            {
                securityManager.Disconnect();
            }

            return modulo;
        }

        /// <summary>
        /// The inner join returns only modules that have a live access row for this exact usuario
        /// and medico pair, with both sides not deleted, sorted by name. The column list matches
        /// what Get(DataRow) reads.
        /// </summary>
        public IList<Modulo> GetModuloAcceso(int usuarioId, int medicoId)
        {
            var commandText = "SELECT LK_MODULO.MODULOID, MODULO, DESCRIPCION, LK_MODULO.ORDENARPOR, LK_MODULO.ISDELETED, LK_MODULO.FECHADECREACION ";
            commandText += "FROM LK_MODULO INNER JOIN TBL_MODULO_ACCESO ";
            commandText += "ON LK_MODULO.MODULOID = TBL_MODULO_ACCESO.MODULOID ";
            commandText += "WHERE TBL_MODULO_ACCESO.ISDELETED = 0 AND LK_MODULO.ISDELETED = 0 AND TBL_MODULO_ACCESO.USUARIOID = " + usuarioId.ToString() + " AND TBL_MODULO_ACCESO.MEDICOID = " + medicoId.ToString();
            commandText += " ORDER BY MODULO;";

            var dataSet = GetDataSet(commandText);

            var modulos = new List<Modulo>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow modulo in dataSet.Tables[0].Rows)
                {
                    var nmodulo = Get(modulo);
                    modulos.Add(nmodulo);
                }
            }
            return modulos;
        }

        /// <summary>
        /// The user, medico and deletion filters sit in the ON clause, so a module without a
        /// matching access row still appears, with null access columns. The WHERE clause keeps only
        /// those rows. For example, with live modules 1, 2 and 3 and access only to 2, this returns
        /// 1 and 3, the complement of GetModuloAcceso.
        /// </summary>
        public IList<Modulo> GetModuloAccesoNegado(int usuarioId, int medicoId)
        {
            var commandText = "SELECT LK_MODULO.MODULOID, MODULO, DESCRIPCION, LK_MODULO.ORDENARPOR, LK_MODULO.ISDELETED, LK_MODULO.FECHADECREACION ";
            commandText += " FROM 	LK_MODULO LEFT JOIN TBL_MODULO_ACCESO ON LK_MODULO.MODULOID = TBL_MODULO_ACCESO.MODULOID AND TBL_MODULO_ACCESO.ISDELETED = 0 AND TBL_MODULO_ACCESO.USUARIOID = " + usuarioId.ToString() + " AND TBL_MODULO_ACCESO.MEDICOID = " + medicoId.ToString();
            commandText += " WHERE LK_MODULO.ISDELETED = 0 AND TBL_MODULO_ACCESO.MODULOID IS NULL ";
            commandText += " ORDER BY MODULO;";

            var dataSet = GetDataSet(commandText);

            var modulos = new List<Modulo>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow modulo in dataSet.Tables[0].Rows)
                {
                    var nmodulo = Get(modulo);
                    modulos.Add(nmodulo);
                }
            }
            return modulos;
        }
    }
}
