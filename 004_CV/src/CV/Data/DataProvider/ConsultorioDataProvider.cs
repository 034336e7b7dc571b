/*
 * Maps TBL_CONSULTORIO rows to Consultorio objects, including address, contact data and an
 * optional logo image stored as bytes. Reads share Get(DataRow) and filter on ISDELETED = 0. Add
 * creates a row holding only the id, taken from the TBL_CONSULTORIO_ID_GEN generator, and NOMBRE.
 * The remaining fields are written by Save through the SP_CONSULTORIO_UPD stored procedure, so a
 * complete record needs Add followed by Save. Remove flags the entity, runs Save, then issues a
 * direct UPDATE that sets ISDELETED to 1. Each write opens a CvSecurity connection to
 * MiConsultorio, uses a transaction and disconnects in a finally block.
 */
namespace CV.Data.DataProvider
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using CV.Core.Entities;
    using FirebirdSql.Data.FirebirdClient;

    public class ConsultorioDataProvider : BaseDataProvider<Consultorio>
    {
        /// <summary>
        /// Text columns map through ToString, so DBNull becomes an empty string. CONSULTORIOID must
        /// be a non-null integer for the cast to succeed.
        /// </summary>
        public override Consultorio Get(DataRow row)
        {
            var consultorio = new Consultorio
            {
                Id = (int)row["CONSULTORIOID"],
                Nombre = row["NOMBRE"].ToString(),
                Descripcion = row["DESCRIPCION"].ToString(),
                Direccion1 = row["DIRECCION1"].ToString(),
                Direccion2 = row["DIRECCION2"].ToString(),
                Colonia = row["COLONIA"].ToString(),
                Delegacion = row["DELEGACION"].ToString(),
                Ciudad = row["CIUDAD"].ToString(),
                Estado = row["ESTADO"].ToString(),
                CodigoPostal = row["CODIGOPOSTAL"].ToString(),
                Telefono1 = row["TELEFONO1"].ToString(),
                Telefono2 = row["TELEFONO2"].ToString(),
                Telefono3 = row["TELEFONO3"].ToString(),
                Telefono4 = row["TELEFONO4"].ToString(),
                Rfc = row["RFC"].ToString(),
            };

            // Logo stays unset when the column is NULL; otherwise Functions.ConvertByteToImage
            // turns the bytes into an image. The lookup uses "Logo", and DataRow name lookups fall
            // back to a case-insensitive match when no exact match exists, so it resolves to LOGO.
            if (row["Logo"] != DBNull.Value)
            {
                consultorio.Logo = Functions.ConvertByteToImage((Byte[])row["Logo"]);
            }

            consultorio.Observaciones = row["OBSERVACIONES"].ToString();
            consultorio.Website = row["WEBSITE"].ToString();
            consultorio.Email = row["EMAIL"].ToString();

            // An unconvertible or NULL creation date falls back to the date parsed from
            // Functions.DefaultDate.
            try
            {
                consultorio.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                consultorio.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // Copied only when present, and the unboxing cast requires a short.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                consultorio.IsDeleted = (short)row["ISDELETED"];
            }

            return consultorio;
        }

        /// <summary>
        /// Returns a new, empty Consultorio rather than null when no undeleted row has this id.
        /// </summary>
        public override Consultorio Get(int id)
        {
            var sql = $"SELECT FIRST 1 * FROM TBL_CONSULTORIO WHERE CONSULTORIOID = {id} AND ISDELETED = 0;";
            var ds = GetDataSet(sql);

            Consultorio consultorio = new Consultorio();

            if (ds.Tables[0].Rows.Count > 0)
            {
                consultorio = Get(ds.Tables[0].Rows[0]);
            }

            return consultorio;
        }

        /// <summary>
        /// Lists every undeleted consultorio. An empty table gives an empty list, not null.
        /// </summary>
        public override IList<Consultorio> Get()
        {
            var sql = "SELECT * FROM TBL_CONSULTORIO WHERE ISDELETED = 0;";
            var ds = GetDataSet(sql);

            var consultorios = new List<Consultorio>();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    var consultorio = Get(row);
                    consultorios.Add(consultorio);
                }
            }

            return consultorios;
        }

        /// <summary>
        /// Sends every descriptive field and the logo to SP_CONSULTORIO_UPD. An Id of 0 returns the
        /// argument without touching the database. IsDeleted and FechaDeCreacion are not among the
        /// parameters, so this call never changes them.
        /// </summary>
        public override Consultorio Save(Consultorio consultorio)
        {
            if (consultorio.Id == 0)
            {
                return consultorio;
            }

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);

            var transaction = security.Connection.BeginTransaction();
            var cmd = new FbCommand("SP_CONSULTORIO_UPD", security.Connection, transaction) { CommandType = CommandType.StoredProcedure };

            // Unlike Save in the other providers, the text values go to the procedure as given,
            // with no RemoveSpecialCharacters pass. Each VarChar parameter carries its own Size,
            // from 10 for CODIGOPOSTAL up to 500 for OBSERVACIONES.
            var consultorioId = new FbParameter { ParameterName = "@CONSULTORIOID", FbDbType = FbDbType.Integer, Size = 18, Value = consultorio.Id, Direction = ParameterDirection.Input };
            var paramNombre = new FbParameter { ParameterName = "@NOMBRE", FbDbType = FbDbType.VarChar, Size = 50, Value = consultorio.Nombre, Direction = ParameterDirection.Input };
            var paramDescripcion = new FbParameter { ParameterName = "@DESCRIPCION", FbDbType = FbDbType.VarChar, Size = 125, Value = consultorio.Descripcion, Direction = ParameterDirection.Input };
            var paramDireccion1 = new FbParameter { ParameterName = "@DIRECCION1", FbDbType = FbDbType.VarChar, Size = 150, Value = consultorio.Direccion1, Direction = ParameterDirection.Input };
            var paramDireccion2 = new FbParameter { ParameterName = "@DIRECCION2", FbDbType = FbDbType.VarChar, Size = 50, Value = consultorio.Direccion2, Direction = ParameterDirection.Input };
            var paramColonia = new FbParameter { ParameterName = "@COLONIA", FbDbType = FbDbType.VarChar, Size = 50, Value = consultorio.Colonia, Direction = ParameterDirection.Input };
            var paramDelegacion = new FbParameter { ParameterName = "@DELEGACION", FbDbType = FbDbType.VarChar, Size = 50, Value = consultorio.Delegacion, Direction = ParameterDirection.Input };
            var paramCiudad = new FbParameter { ParameterName = "@CIUDAD", FbDbType = FbDbType.VarChar, Size = 50, Value = consultorio.Ciudad, Direction = ParameterDirection.Input };
            var paramEstado = new FbParameter { ParameterName = "@ESTADO", FbDbType = FbDbType.VarChar, Size = 50, Value = consultorio.Estado, Direction = ParameterDirection.Input };
            var paramCodigoPostal = new FbParameter { ParameterName = "@CODIGOPOSTAL", FbDbType = FbDbType.VarChar, Size = 10, Value = consultorio.CodigoPostal, Direction = ParameterDirection.Input };
            var paramTelefono1 = new FbParameter { ParameterName = "@TELEFONO1", FbDbType = FbDbType.VarChar, Size = 20, Value = consultorio.Telefono1, Direction = ParameterDirection.Input };
            var paramTelefono2 = new FbParameter { ParameterName = "@TELEFONO2", FbDbType = FbDbType.VarChar, Size = 20, Value = consultorio.Telefono2, Direction = ParameterDirection.Input };
            var paramTelefono3 = new FbParameter { ParameterName = "@TELEFONO3", FbDbType = FbDbType.VarChar, Size = 20, Value = consultorio.Telefono3, Direction = ParameterDirection.Input };
            var paramTelefono4 = new FbParameter { ParameterName = "@TELEFONO4", FbDbType = FbDbType.VarChar, Size = 20, Value = consultorio.Telefono4, Direction = ParameterDirection.Input };
            var paramRfc = new FbParameter { ParameterName = "@RFC", FbDbType = FbDbType.VarChar, Size = 25, Value = consultorio.Rfc, Direction = ParameterDirection.Input };

            // The image is encoded in its own RawFormat, so the stored bytes keep the format it
            // was loaded in; for example, a PNG stays a PNG. The stream stays empty when Logo is
            // null.
            var memoryStream = new MemoryStream();
            if (consultorio.Logo != null)
            {
                consultorio.Logo.Save(memoryStream, consultorio.Logo.RawFormat);
            }

            // The cast to object lets the conditional mix byte[] and DBNull. With no logo the
            // parameter is sent as NULL rather than as an empty array.
            var paramLogo = new FbParameter { ParameterName = "@LOGO", FbDbType = FbDbType.Binary, Value = consultorio.Logo != null ? (object)memoryStream.ToArray() : DBNull.Value, Direction = ParameterDirection.Input };
            var paramObservaciones = new FbParameter { ParameterName = "@OBSERVACIONES", FbDbType = FbDbType.VarChar, Size = 500, Value = consultorio.Observaciones, Direction = ParameterDirection.Input };
            var paramWebsite = new FbParameter { ParameterName = "@WEBSITE", FbDbType = FbDbType.VarChar, Size = 75, Value = consultorio.Website, Direction = ParameterDirection.Input };
            var paramEmail = new FbParameter { ParameterName = "@EMAIL", FbDbType = FbDbType.VarChar, Size = 100, Value = consultorio.Email, Direction = ParameterDirection.Input };

            cmd.Parameters.Add(consultorioId);
            cmd.Parameters.Add(paramNombre);
            cmd.Parameters.Add(paramDescripcion);
            cmd.Parameters.Add(paramDireccion1);
            cmd.Parameters.Add(paramDireccion2);
            cmd.Parameters.Add(paramColonia);
            cmd.Parameters.Add(paramDelegacion);
            cmd.Parameters.Add(paramCiudad);
            cmd.Parameters.Add(paramEstado);
            cmd.Parameters.Add(paramCodigoPostal);
            cmd.Parameters.Add(paramTelefono1);
            cmd.Parameters.Add(paramTelefono2);
            cmd.Parameters.Add(paramTelefono3);
            cmd.Parameters.Add(paramTelefono4);
            cmd.Parameters.Add(paramRfc);
            cmd.Parameters.Add(paramLogo);
            cmd.Parameters.Add(paramObservaciones);
            cmd.Parameters.Add(paramWebsite);
            cmd.Parameters.Add(paramEmail);

            // Commit runs only after the procedure succeeds. An exception skips it and reaches
            // Disconnect through the finally block.
            try
            {
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }

            return consultorio;
        }

        /// <summary>
        /// Save does not pass IsDeleted to the procedure, so the flag reaches the table only
        /// through the second step. That step is a parameterized UPDATE run on its own connection
        /// and transaction. With an Id of 0, Save writes nothing and the UPDATE targets
        /// CONSULTORIOID 0.
        /// </summary>
        public override void Remove(Consultorio consultorio)
        {
            consultorio.IsDeleted = 1;
            Save(consultorio);

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);

            try
            {
                var transaction = security.Connection.BeginTransaction();
                var cmd = new FbCommand("UPDATE TBL_CONSULTORIO SET ISDELETED = 1 WHERE CONSULTORIOID = @CONSULTORIOID;", security.Connection, transaction) { CommandType = CommandType.Text };
                cmd.Parameters.AddWithValue("@CONSULTORIOID", consultorio.Id);
                cmd.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }
        }

        /// <summary>
        /// Draws the next value from TBL_CONSULTORIO_ID_GEN in a query outside the transaction,
        /// then inserts only CONSULTORIOID and NOMBRE. Every other field, including Logo, stays
        /// unset until Save runs. If the generator query returns no row, nothing is inserted and Id
        /// is left unchanged.
        /// </summary>
        public override Consultorio Add(Consultorio consultorio)
        {
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);

            var cmd = new FbCommand("SELECT GEN_ID(TBL_CONSULTORIO_ID_GEN,1) AS ID FROM rdb$database; ", security.Connection) { CommandType = CommandType.Text };
            try
            {
                // The using statement disposes the reader when the if block ends. This comes on
                // top of the explicit Close before the insert, which frees the connection for the
                // next command.
                using (var reader = cmd.ExecuteReader())
                if (reader.Read())
                {
                    // Convert.ToInt32 narrows the generator value to the int key. A value above
                    // Int32.MaxValue would throw OverflowException.
                    var newId = Convert.ToInt32(reader["ID"]);
                    reader.Close();
                    var sql = @"INSERT INTO TBL_CONSULTORIO (CONSULTORIOID, NOMBRE) 
                                        VALUES ({0}, @NOMBRE);";

                    var nombre = Functions.RemoveSpecialCharacters(consultorio.Nombre);

                    // The int id is formatted into the VALUES list, while NOMBRE stays a
                    // parameter. For example, newId 12 gives VALUES (12, @NOMBRE).
                    var sqlCmd = string.Format(sql, newId);
                    var transaction = security.Connection.BeginTransaction();
                    cmd = new FbCommand(sqlCmd, security.Connection, transaction) { CommandType = CommandType.Text };
                    cmd.Parameters.AddWithValue("@NOMBRE", nombre);
                    cmd.ExecuteNonQuery();
                    transaction.Commit();
                    transaction.Dispose();

                    // Assigned only after the commit, so a failed insert leaves the entity's Id as
                    // it was.
                    consultorio.Id = newId;
                }
            }
            finally
            {
                security.Disconnect();
            }

            return consultorio;
        }
    }
}
