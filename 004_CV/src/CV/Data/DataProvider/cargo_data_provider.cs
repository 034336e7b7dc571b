/*
 * Reads and writes patient charge headers and their line items in the Firebird database, opening a
 * short connection for each operation through CvSecurity and releasing it with Disconnect.
 * Get_Cargo and the two listing queries build Cargo objects from result rows, then call
 * Get_CargoLineas, which loads the lines through Load_CargoLineas on a connection of its own.
 * Save_Cargo updates the header in its own committed transaction and then hands the lines to
 * Save_CargoLineas. Save_CargoLineas picks delete, update or insert for each line from its Id and
 * IsDeleted flag, each in a separate transaction. Reads leave an id unset when its column is null
 * and fall back to Functions.DefaultDate when a date can't be read, while writes send DBNull for
 * an id of 0 or a date equal to that value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Cargo data provider class
    /// </summary>
    public class cargo_data_provider
    {
        /// <summary>
        /// Shared instance behind Instance, created on first access and then reused. The class
        /// keeps no other state, so every method behaves the same on this object or on one built
        /// with the public constructor.
        /// </summary>
        private static cargo_data_provider _instance;

        public cargo_data_provider() { }

        /// <summary>
        /// Creates the shared provider on the first get and returns that same object on every later
        /// get.
        /// </summary>
        public static cargo_data_provider Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new cargo_data_provider();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Loads one charge by id through SP_CARGO_SEL_CARGO, fills a new Cargo from the first row
        /// and then attaches its lines. When the procedure returns no row, the Cargo comes back as
        /// constructed, with nothing copied from the database and no lines loaded, so callers must
        /// tell a missing charge apart from a real one themselves.
        /// </summary>
        public Cargo Get_Cargo(int _cargoId)
        {
            Cargo _oCargo = new Cargo();

            string _sql = "SP_CARGO_SEL_CARGO";

            CvSecurity _CvSecurity = new CvSecurity();
            // Each method opens its own connection to the MiConsultorio database this way; no
            // connection or transaction is shared between calls.
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection);

            _oCommand.CommandType = CommandType.StoredProcedure;

            FbParameter _oSPParam1 = new FbParameter();
            _oSPParam1.ParameterName = "@CARGOID_IN";
            _oSPParam1.FbDbType = FbDbType.Integer;
            _oSPParam1.Value = _cargoId;
            _oSPParam1.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam1);

            DataSet _dsCargo = new DataSet();

            FbDataAdapter _oDataAdapter = new FbDataAdapter(_oCommand);
            // Fill with no table name puts the first result set in a table called "Table", which
            // is the name looked up below.
            try
            {
                _oDataAdapter.Fill(_dsCargo);

                if (_dsCargo.Tables["Table"].Rows.Count > 0)
                {
                    // The id is copied from the argument rather than the row, so once a row exists
                    // the returned Cargo always carries the requested id.
                    _oCargo.Id = _cargoId;
                    // PACIENTEID is read without a null check, so the row must carry a patient:
                    // unboxing DBNull to int throws InvalidCastException, which the catch below
                    // rethrows.
                    _oCargo.PacienteId = (int)_dsCargo.Tables["Table"].Rows[0]["PACIENTEID"];
                    // Nullable foreign keys are copied only when present; a null CONSULTAID,
                    // CARGO_TIPOID or FORMAPAGOID leaves the property at whatever value the Cargo
                    // constructor gave it.
                    if (!(Convert.IsDBNull(_dsCargo.Tables["Table"].Rows[0]["CONSULTAID"])))
                    {
                        _oCargo.ConsultaId = (int)_dsCargo.Tables["Table"].Rows[0]["CONSULTAID"];
                    }
                    if (!(Convert.IsDBNull(_dsCargo.Tables["Table"].Rows[0]["CARGO_TIPOID"])))
                    {
                        _oCargo.CargoTipoId = (int)_dsCargo.Tables["Table"].Rows[0]["CARGO_TIPOID"];
                    }
                    if (!(Convert.IsDBNull(_dsCargo.Tables["Table"].Rows[0]["FORMAPAGOID"])))
                    {
                        _oCargo.FormaPagoId = (int)_dsCargo.Tables["Table"].Rows[0]["FORMAPAGOID"];
                    }
                    // A null or non-DateTime FECHADECARGO makes the cast throw, and the catch puts
                    // in Functions.DefaultDate. Save_Cargo maps that same value back to DBNull, so
                    // a date that was null when loaded is written as null again.
                    try
                    {
                        _oCargo.FechaDeCargo = (DateTime)_dsCargo.Tables["Table"].Rows[0]["FECHADECARGO"];
                    }
                    catch
                    {
                        _oCargo.FechaDeCargo = DateTime.Parse(Functions.DefaultDate);
                    }
                    if (!(Convert.IsDBNull(_dsCargo.Tables["Table"].Rows[0]["PAGADO"])))
                    {
                        // The cast expects PAGADO as a boxed short. A boxed short can't be unboxed
                        // straight to int, so it is unboxed to short and then widened; a stored 1
                        // becomes Pagado = 1.
                        _oCargo.Pagado = (int)(short)_dsCargo.Tables["Table"].Rows[0]["PAGADO"];
                    }
                    try
                    {
                        _oCargo.FechaDeCobro = (DateTime)_dsCargo.Tables["Table"].Rows[0]["FECHADECOBRO"];
                    }
                    catch
                    {
                        _oCargo.FechaDeCobro = DateTime.Parse(Functions.DefaultDate);
                    }
                    // ToString turns a null OBSERVACIONES (DBNull) into an empty string, never
                    // null.
                    _oCargo.Observaciones = _dsCargo.Tables["Table"].Rows[0]["OBSERVACIONES"].ToString();
                    try
                    {
                        // Convert.ToDateTime accepts a DateTime or a parsable string; DBNull
                        // throws InvalidCastException and the catch falls back to DefaultDate.
                        _oCargo.FechaDeCreacion = Convert.ToDateTime(_dsCargo.Tables["Table"].Rows[0]["FECHADECREACION"]);
                    }
                    catch
                    {
                        _oCargo.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
                    }
                    try
                    {
                        // NEEDSMOVE and ISMOVED must arrive as boxed Int32 for the direct cast; a
                        // null or any other numeric type throws, and the flag falls back to 0.
                        _oCargo.NeedsMove = (int)_dsCargo.Tables["Table"].Rows[0]["NEEDSMOVE"];
                    }
                    catch
                    {
                        _oCargo.NeedsMove = 0;
                    }
                    try
                    {
                        _oCargo.IsMoved = (int)_dsCargo.Tables["Table"].Rows[0]["ISMOVED"];
                    }
                    catch
                    {
                        _oCargo.IsMoved = 0;
                    }
                    // The lines are loaded on a second connection, opened by Load_CargoLineas
                    // while this one is still open.
                    _oCargo.CargoLineas = Get_CargoLineas(_oCargo.Id);
                    if (!(Convert.IsDBNull(_dsCargo.Tables["Table"].Rows[0]["ISDELETED"])))
                    {
                        _oCargo.IsDeleted = (int)_dsCargo.Tables["Table"].Rows[0]["ISDELETED"];
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return _oCargo;
        }

        /// <summary>
        /// Writes the header fields of an existing charge through SP_CARGO_UPD_CARGO and, when the
        /// charge carries a line list, then saves the lines. Database errors propagate as
        /// exceptions after the connection is released.
        /// </summary>
        public bool Save_Cargo(Cargo _oCargo)
        {
            bool bRes = true;

            // A charge is written only when its patient, id and type are all non-zero; otherwise
            // no connection is opened and the method returns at once.
            if (_oCargo.PacienteId == 0 || _oCargo.Id == 0 || _oCargo.CargoTipoId == 0)
            {
                // Ouch ! This entity values are not correctly set.
                return bRes;
            }

            string _sql = "SP_CARGO_UPD_CARGO";

            CvSecurity _CvSecurity = new CvSecurity();
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            // The header update runs in its own transaction and is committed before any line is
            // touched, so a later failure in Save_CargoLineas does not undo the header change.
            FbTransaction _oTran = _CvSecurity.Connection.BeginTransaction();

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection, _oTran);

            _oCommand.CommandType = CommandType.StoredProcedure;

            FbParameter _oSPParam1 = new FbParameter();
            _oSPParam1.ParameterName = "@CARGOID";
            _oSPParam1.FbDbType = FbDbType.Integer;
            _oSPParam1.Value = _oCargo.Id;
            _oSPParam1.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam1);

            FbParameter _oSPParam2 = new FbParameter();
            _oSPParam2.ParameterName = "@PACIENTEID";
            _oSPParam2.FbDbType = FbDbType.Integer;
            _oSPParam2.Value = _oCargo.PacienteId;
            _oSPParam2.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam2);

            FbParameter _oSPParam3 = new FbParameter();
            _oSPParam3.ParameterName = "@CONSULTAID";
            _oSPParam3.FbDbType = FbDbType.Integer;
            // Zero ids go out as DBNull so the column is stored as null rather than 0: ConsultaId
            // = 0 is sent as DBNull, ConsultaId = 42 as 42.
            _oSPParam3.Value = (_oCargo.ConsultaId == 0 ? DBNull.Value : (object)Convert.ToInt32(_oCargo.ConsultaId));
            _oSPParam3.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam3);

            FbParameter _oSPParam4 = new FbParameter();
            _oSPParam4.ParameterName = "@CARGO_TIPOID";
            _oSPParam4.FbDbType = FbDbType.Integer;
            // Because of the guard above, CargoTipoId is never 0 here, so this branch always sends
            // the id itself.
            _oSPParam4.Value = (_oCargo.CargoTipoId == 0 ? DBNull.Value : (object)Convert.ToInt32(_oCargo.CargoTipoId));
            _oSPParam4.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam4);

            FbParameter _oSPParam5 = new FbParameter();
            _oSPParam5.ParameterName = "@FORMAPAGOID";
            _oSPParam5.FbDbType = FbDbType.Integer;
            _oSPParam5.Value = (_oCargo.FormaPagoId == 0 ? DBNull.Value : (object)Convert.ToInt32(_oCargo.FormaPagoId));
            _oSPParam5.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam5);

            FbParameter _oSPParam6 = new FbParameter();
            _oSPParam6.ParameterName = "@FECHADECARGO";
            _oSPParam6.FbDbType = FbDbType.Date;
            // The DefaultDate value set by the readers turns back into DBNull here; any other date
            // is sent as a Firebird DATE.
            _oSPParam6.Value = (_oCargo.FechaDeCargo == DateTime.Parse(Functions.DefaultDate) ? DBNull.Value : (object)Convert.ToDateTime(_oCargo.FechaDeCargo));
            _oSPParam6.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam6);

            FbParameter _oSPParam7 = new FbParameter();
            _oSPParam7.ParameterName = "@PAGADO";
            _oSPParam7.FbDbType = FbDbType.Integer;
            // Pagado, NeedsMove and IsMoved go out as plain integers, 0 included, with no mapping
            // to null.
            _oSPParam7.Value = _oCargo.Pagado;
            _oSPParam7.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam7);

            FbParameter _oSPParam8 = new FbParameter();
            _oSPParam8.ParameterName = "@FECHADECOBRO";
            _oSPParam8.FbDbType = FbDbType.Date;
            _oSPParam8.Value = (_oCargo.FechaDeCobro == DateTime.Parse(Functions.DefaultDate) ? DBNull.Value : (object)Convert.ToDateTime(_oCargo.FechaDeCobro));
            _oSPParam8.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam8);

            FbParameter _oSPParam9 = new FbParameter();
            _oSPParam9.ParameterName = "@OBSERVACIONES";
            _oSPParam9.FbDbType = FbDbType.VarChar;
            _oSPParam9.Size = 200;
            _oSPParam9.Value = _oCargo.Observaciones;
            _oSPParam9.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam9);

            FbParameter _oSPParam10 = new FbParameter();
            _oSPParam10.ParameterName = "@NEEDSMOVE";
            _oSPParam10.FbDbType = FbDbType.Integer;
            _oSPParam10.Value = _oCargo.NeedsMove;
            _oSPParam10.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam10);

            FbParameter _oSPParam11 = new FbParameter();
            _oSPParam11.ParameterName = "@ISMOVED";
            _oSPParam11.FbDbType = FbDbType.Integer;
            _oSPParam11.Value = _oCargo.IsMoved;
            _oSPParam11.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam11);

            try
            {
                // Lines are saved only after the header commit succeeds and only when CargoLineas
                // is not null; an empty list runs no line operations and leaves the result true.
                _oCommand.ExecuteNonQuery();
                _oTran.Commit();
                _oTran.Dispose();
                bRes = true;
                if (bRes && _oCargo.CargoLineas != null)
                {
                    bRes = Save_CargoLineas(_oCargo);
                }
            }
            catch (Exception ex)
            {
                bRes = false;
                throw ex;
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return bRes;
        }

        /// <summary>
        /// Deletes the charge through SP_CARGO_DEL_CARGO in a committed transaction, then deletes
        /// each line held in CargoLineas one at a time through Delete_CargoLinea, each with its own
        /// connection and transaction. A null line list skips that second step.
        /// </summary>
        public bool Delete_Cargo(Cargo _oCargo)
        {
            bool bRes = false;

            string _sql = "SP_CARGO_DEL_CARGO";

            CvSecurity _CvSecurity = new CvSecurity();
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction _oTran = _CvSecurity.Connection.BeginTransaction();

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection, _oTran);

            _oCommand.CommandType = CommandType.StoredProcedure;

            FbParameter _oSPParam1 = new FbParameter();
            _oSPParam1.ParameterName = "@CARGOID";
            _oSPParam1.FbDbType = FbDbType.Integer;
            _oSPParam1.Value = _oCargo.Id;
            _oSPParam1.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam1);

            try
            {
                _oCommand.ExecuteNonQuery();
                _oTran.Commit();
                _oTran.Dispose();
                bRes = true;

                if (bRes && _oCargo.CargoLineas != null)
                {
                    // Only the lines loaded on this Cargo are removed. If one delete throws, the
                    // loop stops and the exception propagates, and the header and any earlier
                    // lines stay deleted.
                    foreach (var item in _oCargo.CargoLineas)
                    {
                        bRes = Delete_CargoLinea(item.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                bRes = false;
                throw ex;
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return bRes;
        }

        /// <summary>
        /// Creates a charge header with only patient, visit and type set, and returns the new
        /// CARGOID from the procedure's output parameter. Patient and visit ids of 0 go out as
        /// DBNull, while the type id is sent exactly as given, 0 included. No lines are created
        /// here.
        /// </summary>
        public int Insert_Cargo(int _consultaId, int _pacienteId, int _cargo_tipoId)
        {
            int _cargoId = 0;

            string _sql = "SP_CARGO_INS_CARGO";

            CvSecurity _CvSecurity = new CvSecurity();
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction _oTran = _CvSecurity.Connection.BeginTransaction();

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection, _oTran);

            _oCommand.CommandType = CommandType.StoredProcedure;

            FbParameter _oSPParam1 = new FbParameter();
            _oSPParam1.ParameterName = "@PACIENTEID";
            _oSPParam1.FbDbType = FbDbType.Integer;
            _oSPParam1.Value = (_pacienteId == 0 ? DBNull.Value : (object)Convert.ToInt32(_pacienteId));
            _oSPParam1.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam1);

            FbParameter _oSPParam2 = new FbParameter();
            _oSPParam2.ParameterName = "@CONSULTAID";
            _oSPParam2.FbDbType = FbDbType.Integer;
            _oSPParam2.Value = (_consultaId == 0 ? DBNull.Value : (object)Convert.ToInt32(_consultaId));
            _oSPParam2.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam2);

            FbParameter _oSPParam3 = new FbParameter();
            _oSPParam3.ParameterName = "@CARGO_TIPOID";
            _oSPParam3.FbDbType = FbDbType.Integer;
            _oSPParam3.Value = _cargo_tipoId;
            _oSPParam3.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam3);

            FbParameter _oSPParam4 = new FbParameter();
            _oSPParam4.ParameterName = "@CARGOID";
            _oSPParam4.FbDbType = FbDbType.Integer;
            // Output parameter with no value; the procedure fills it, and it is read after the
            // commit.
            _oSPParam4.Direction = ParameterDirection.Output;
            _oCommand.Parameters.Add(_oSPParam4);

            try
            {
                _oCommand.ExecuteNonQuery();
                _oTran.Commit();
                _oTran.Dispose();
                // The unboxing cast expects the provider to return the id as an Int32; a null
                // output throws, and the catch sets the result to 0 before rethrowing.
                _cargoId = (int)_oSPParam4.Value;
            }
            catch (Exception ex)
            {
                _cargoId = 0;
                throw ex;
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return _cargoId;
        }

        /// <summary>
        /// Turns the rows from Load_CargoLineas into CargoLinea objects in the order the procedure
        /// returns them, stamping each with the given charge id. Convert is used instead of casts,
        /// so any numeric column type is accepted, and each null check leaves a null column at the
        /// constructor value. A charge with no lines gives an empty list, never null.
        /// </summary>
        private List<CargoLinea> Get_CargoLineas(int _cargoId)
        {
            List<CargoLinea> _lNotes = new List<CargoLinea>();

            try
            {
                // The table name "TABLE" matches the name Load_CargoLineas passes to Fill.
                foreach (DataRow dRow in Load_CargoLineas(_cargoId).Tables["TABLE"].Rows)
                {
                    CargoLinea _oNote = new CargoLinea();
                    if (!(Convert.IsDBNull(dRow["LINEA_CARGOID"])))
                    {
                        _oNote.Id = Convert.ToInt32(dRow["LINEA_CARGOID"]);
                    }
                    if (!(Convert.IsDBNull(dRow["CONCEPTOID"])))
                    {
                        _oNote.ConceptoId = Convert.ToInt32(dRow["CONCEPTOID"]);
                    }
                    if (!(Convert.IsDBNull(dRow["NO_LINEA"])))
                    {
                        _oNote.NoLinea = Convert.ToInt32(dRow["NO_LINEA"]);
                    }
                    if (!(Convert.IsDBNull(dRow["BASE"])))
                    {
                        // Amounts are taken as stored and none is recomputed from the others: a
                        // row with BASE 100 and IVA_PERCENT 21 keeps whatever IVA_AMOUNT and TOTAL
                        // the row holds.
                        _oNote.BaseAmount = Convert.ToDecimal(dRow["BASE"]);
                    }
                    if (!(Convert.IsDBNull(dRow["IVA_PERCENT"])))
                    {
                        _oNote.IvaPercent = Convert.ToDecimal(dRow["IVA_PERCENT"]);
                    }
                    if (!(Convert.IsDBNull(dRow["IVA_AMOUNT"])))
                    {
                        _oNote.IvaAmount = Convert.ToDecimal(dRow["IVA_AMOUNT"]);
                    }
                    if (!(Convert.IsDBNull(dRow["TOTAL"])))
                    {
                        _oNote.Total = Convert.ToDecimal(dRow["TOTAL"]);
                    }
                    if (!(Convert.IsDBNull(dRow["ISDELETED"])))
                    {
                        _oNote.IsDeleted = Convert.ToInt32(dRow["ISDELETED"]);
                    }
                    // CargoId comes from the argument, not from a column of the row.
                    _oNote.CargoId = _cargoId;
                    try
                    {
                        _oNote.FechaDeCreacion = Convert.ToDateTime(dRow["FECHADECREACION"]);
                    }
                    catch
                    {
                        _oNote.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
                    }
                    _lNotes.Add(_oNote);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _lNotes;
        }

        /// <summary>
        /// Runs SP_CARGO_SEL_LINEAS for one charge on its own connection, which the finally block
        /// closes whether or not Fill succeeds, and returns the rows in a table named "TABLE".
        /// </summary>
        private DataSet Load_CargoLineas(int _cargoId)
        {
            string _sql = "SP_CARGO_SEL_LINEAS";

            CvSecurity _CvSecurity = new CvSecurity();
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection);

            _oCommand.CommandType = CommandType.StoredProcedure;

            FbParameter _oSPParam1 = new FbParameter();
            _oSPParam1.ParameterName = "@CARGOID_IN";
            _oSPParam1.FbDbType = FbDbType.Integer;
            _oSPParam1.Value = _cargoId;
            _oSPParam1.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam1);

            DataSet _dsCargoLineas = new DataSet();

            try
            {
                FbDataAdapter _oDataAdapter = new FbDataAdapter(_oCommand);
                _oDataAdapter.Fill(_dsCargoLineas, "TABLE");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return _dsCargoLineas;
        }

        /// <summary>
        /// Inserts one line through SP_CARGO_INS_CARGO_LINEA in its own transaction, then writes
        /// the new LINEA_CARGOID back into the line's Id and returns it. LedgerId is not sent on
        /// insert; only Update_CargoLinea passes it.
        /// </summary>
        private int Insert_CargoLinea(CargoLinea _oCargoLinea)
        {

            int _cargoId = 0;

            if (_oCargoLinea.CargoId == 0)
            {
                // Ouch ! This entity values are not correctly set.
                return _cargoId;
            }

            string _sql = "SP_CARGO_INS_CARGO_LINEA";

            CvSecurity _CvSecurity = new CvSecurity();
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction _oTran = _CvSecurity.Connection.BeginTransaction();

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection, _oTran);

            _oCommand.CommandType = CommandType.StoredProcedure;

            FbParameter _oSPParam1 = new FbParameter();
            _oSPParam1.ParameterName = "@CARGOID";
            _oSPParam1.FbDbType = FbDbType.Integer;
            _oSPParam1.Value = _oCargoLinea.CargoId;
            _oSPParam1.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam1);

            FbParameter _oSPParam2 = new FbParameter();
            _oSPParam2.ParameterName = "@NO_LINEA";
            _oSPParam2.FbDbType = FbDbType.Integer;
            _oSPParam2.Value = _oCargoLinea.NoLinea;
            _oSPParam2.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam2);

            FbParameter _oSPParam3 = new FbParameter();
            _oSPParam3.ParameterName = "@CONCEPTOID";
            _oSPParam3.FbDbType = FbDbType.Integer;
            _oSPParam3.Value = _oCargoLinea.ConceptoId;
            _oSPParam3.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam3);

            FbParameter _oSPParam4 = new FbParameter();
            _oSPParam4.ParameterName = "@BASE";
            // Decimal amounts from the entity are passed in parameters typed as Firebird DOUBLE,
            // here and in Update_CargoLinea.
            _oSPParam4.FbDbType = FbDbType.Double;
            _oSPParam4.Size = 15;
            _oSPParam4.Value = _oCargoLinea.BaseAmount;
            _oSPParam4.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam4);

            FbParameter _oSPParam5 = new FbParameter();
            _oSPParam5.ParameterName = "@IVA_AMOUNT";
            _oSPParam5.FbDbType = FbDbType.Double;
            _oSPParam5.Size = 15;
            _oSPParam5.Value = _oCargoLinea.IvaAmount;
            _oSPParam5.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam5);

            FbParameter _oSPParam6 = new FbParameter();
            _oSPParam6.ParameterName = "@IVA_PERCENT";
            _oSPParam6.FbDbType = FbDbType.Double;
            _oSPParam6.Size = 15;
            _oSPParam6.Value = _oCargoLinea.IvaPercent;
            _oSPParam6.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam6);

            FbParameter _oSPParam7 = new FbParameter();
            _oSPParam7.ParameterName = "@TOTAL";
            _oSPParam7.FbDbType = FbDbType.Double;
            _oSPParam7.Size = 15;
            _oSPParam7.Value = _oCargoLinea.Total;
            _oSPParam7.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam7);

            FbParameter _oSPParam8 = new FbParameter();
            _oSPParam8.ParameterName = "@LINEA_CARGOID";
            _oSPParam8.FbDbType = FbDbType.Integer;
            _oSPParam8.Direction = ParameterDirection.Output;
            _oCommand.Parameters.Add(_oSPParam8);

            try
            {
                _oCommand.ExecuteNonQuery();
                _oTran.Commit();
                _oTran.Dispose();
                // The new id is stored on the entity as well as returned, so the caller's list now
                // holds the database id, and a later Save_Cargo routes this line to
                // Update_CargoLinea instead of inserting it again.
                _cargoId = (int)_oSPParam8.Value;
                _oCargoLinea.Id = _cargoId;
            }
            catch (Exception ex)
            {
                _cargoId = 0;
                throw ex;
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return _cargoId;

        }

        /// <summary>
        /// Removes one line by its LINEA_CARGOID through SP_CONSULTA_DEL_CARGO_LINEA in its own
        /// transaction. It returns true once the delete is committed, and any failure comes back as
        /// an exception, never as false.
        /// </summary>
        private bool Delete_CargoLinea(int _pkId)
        {
            bool bRes = false;

            string _sql = "SP_CONSULTA_DEL_CARGO_LINEA";

            CvSecurity _CvSecurity = new CvSecurity();
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction _oTran = _CvSecurity.Connection.BeginTransaction();

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection, _oTran);

            _oCommand.CommandType = CommandType.StoredProcedure;

            FbParameter _oSPParam1 = new FbParameter();
            _oSPParam1.ParameterName = "@LINEA_CARGOID";
            _oSPParam1.FbDbType = FbDbType.Integer;
            _oSPParam1.Value = _pkId;
            _oSPParam1.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam1);

            try
            {
                _oCommand.ExecuteNonQuery();
                _oTran.Commit();
                _oTran.Dispose();
                bRes = true;
            }
            catch (Exception ex)
            {
                bRes = false;
                throw ex;
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return bRes;
        }

        /// <summary>
        /// Overwrites every field of an existing line, including charge, line number, concept,
        /// amounts and LedgerId, through SP_CARGO_UPD_CARGO_LINEA in its own transaction. Like the
        /// delete, it returns true on commit and otherwise throws.
        /// </summary>
        private bool Update_CargoLinea(CargoLinea _oCargoLinea)
        {
            bool bRes = false;

            string _sql = "SP_CARGO_UPD_CARGO_LINEA";

            CvSecurity _CvSecurity = new CvSecurity();
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbTransaction _oTran = _CvSecurity.Connection.BeginTransaction();

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection, _oTran);

            _oCommand.CommandType = CommandType.StoredProcedure;

            FbParameter _oSPParam1 = new FbParameter();
            _oSPParam1.ParameterName = "@LINEA_CARGOID";
            _oSPParam1.FbDbType = FbDbType.Integer;
            _oSPParam1.Value = _oCargoLinea.Id;
            _oSPParam1.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam1);

            FbParameter _oSPParam2 = new FbParameter();
            _oSPParam2.ParameterName = "@CARGOID";
            _oSPParam2.FbDbType = FbDbType.Integer;
            _oSPParam2.Value = _oCargoLinea.CargoId;
            _oSPParam2.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam2);

            FbParameter _oSPParam3 = new FbParameter();
            _oSPParam3.ParameterName = "@NO_LINEA";
            _oSPParam3.FbDbType = FbDbType.Integer;
            _oSPParam3.Value = _oCargoLinea.NoLinea;
            _oSPParam3.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam3);

            FbParameter _oSPParam4 = new FbParameter();
            _oSPParam4.ParameterName = "@CONCEPTOID";
            _oSPParam4.FbDbType = FbDbType.Integer;
            _oSPParam4.Value = _oCargoLinea.ConceptoId;
            _oSPParam4.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam4);

            FbParameter _oSPParam5 = new FbParameter();
            _oSPParam5.ParameterName = "@BASE";
            _oSPParam5.FbDbType = FbDbType.Double;
            _oSPParam5.Size = 15;
            _oSPParam5.Value = _oCargoLinea.BaseAmount;
            _oSPParam5.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam5);

            FbParameter _oSPParam6 = new FbParameter();
            _oSPParam6.ParameterName = "@IVA_PERCENT";
            _oSPParam6.FbDbType = FbDbType.Double;
            _oSPParam6.Size = 15;
            _oSPParam6.Value = _oCargoLinea.IvaPercent;
            _oSPParam6.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam6);

            FbParameter _oSPParam7 = new FbParameter();
            _oSPParam7.ParameterName = "@IVA_AMOUNT";
            _oSPParam7.FbDbType = FbDbType.Double;
            _oSPParam7.Size = 15;
            _oSPParam7.Value = _oCargoLinea.IvaAmount;
            _oSPParam7.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam7);

            FbParameter _oSPParam8 = new FbParameter();
            _oSPParam8.ParameterName = "@TOTAL";
            _oSPParam8.FbDbType = FbDbType.Double;
            _oSPParam8.Size = 15;
            _oSPParam8.Value = _oCargoLinea.Total;
            _oSPParam8.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam8);

            // LedgerId goes out exactly as the entity holds it, with none of the zero-to-null
            // mapping used for the header's ids.
            FbParameter _oSPParam9 = new FbParameter
            {
                ParameterName = "@LEDGERID",
                FbDbType = FbDbType.Integer,
                Value = _oCargoLinea.LedgerId,
                Direction = ParameterDirection.Input,
            };
            _oCommand.Parameters.Add(_oSPParam9);

            try
            {
                _oCommand.ExecuteNonQuery();
                _oTran.Commit();
                _oTran.Dispose();
                bRes = true;
            }
            catch (Exception ex)
            {
                bRes = false;
                throw ex;
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return bRes;
        }

        /// <summary>
        /// Walks the charge's lines and saves each on its own connection and transaction, so lines
        /// handled before a failure stay saved. The result becomes false once an insert returns 0
        /// and stays false for the rest of the loop, and exceptions propagate to Save_Cargo.
        /// </summary>
        private bool Save_CargoLineas(Cargo _oCargo)
        {
            bool bRes = true;
            bool bCargoLinea= true;

            try
            {
                foreach (CargoLinea _ln in _oCargo.CargoLineas)
                {
                    if (_ln.Id > 0)
                    {
                        if (_ln.IsDeleted == 1)
                        {
                            bCargoLinea = Delete_CargoLinea(_ln.Id);
                        }
                        else
                        {
                            Update_CargoLinea(_ln);
                        }
                    }
                    else
                    {
                        // New lines are tied to the parent here, so callers need not set CargoId
                        // on lines they add.
                        _ln.CargoId = _oCargo.Id;
                        // A positive id back from Insert_CargoLinea counts as success for this
                        // line.
                        if (Insert_CargoLinea(_ln) > 0)
                        {
                            bCargoLinea = true;
                        }
                        else
                        {
                            bCargoLinea = false;
                        }
                    }
                    if (!bCargoLinea)
                    {
                        bRes = false;
                    }
                }
            }
            catch (Exception ex)
            {
                bRes = false;
                throw ex;
            }

            return bRes;
        }

        /// <summary>
        /// Reads one billing concept by id with a data reader and copies the first row only; with
        /// no row, the new CargoConcepto comes back untouched. FECHADECREACION and ISDELETED are
        /// converted without null checks, so a null in either throws InvalidCastException.
        /// </summary>
        public CargoConcepto Get_Cargo_Concepto(int _conceptoId)
        {
            CargoConcepto _oConcept = new CargoConcepto();

            string _sql = "SP_CARGO_SEL_CONCEPTO";

            CvSecurity _CvSecurity = new CvSecurity();
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection);

            _oCommand.CommandType = CommandType.StoredProcedure;

            FbParameter _oSPParam1 = new FbParameter();
            _oSPParam1.ParameterName = "@CONCEPTOID_IN";
            _oSPParam1.FbDbType = FbDbType.Integer;
            _oSPParam1.Value = _conceptoId;
            _oSPParam1.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam1);

            try
            {
                FbDataReader _oDataReader = _oCommand.ExecuteReader();
                if (_oDataReader.Read())
                {
                    _oConcept.Id = Convert.ToInt32(_oDataReader["CONCEPTOID"]);
                    _oConcept.Descripcion = _oDataReader["DESCRIPCION"].ToString();
                    _oConcept.FechaDeCreacion = Convert.ToDateTime(_oDataReader["FECHADECREACION"]);
                    _oConcept.IsDeleted = Convert.ToInt32(_oDataReader["ISDELETED"]);
                }
                _oDataReader.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return _oConcept;
        }

        /// <summary>
        /// Returns every charge type from SP_LK_CARGO_TIPO as an untyped DataSet whose first table
        /// is named "Table". It is static, so it is called on the class rather than through
        /// Instance, and the finally block releases the connection even when Fill throws.
        /// </summary>
        public static DataSet Get_CargoTipo_Lista()
        {
            CvSecurity _oCvSecurity = new CvSecurity();
            _oCvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            FbCommand _oCommand = new FbCommand("SP_LK_CARGO_TIPO", _oCvSecurity.Connection)
            {
                CommandType = CommandType.StoredProcedure,
            };

            DataSet _dsCargoTipoLista = new DataSet();
            try
            {
                FbDataAdapter _oDataAdapter = new FbDataAdapter(_oCommand);
                _oDataAdapter.Fill(_dsCargoTipoLista);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _oCvSecurity.Disconnect();
            }
            return _dsCargoTipoLista;
        }

        /// <summary>
        /// Same pattern as Get_CargoTipo_Lista, for payment methods through SP_LK_CARGO_FORMAPAGO.
        /// </summary>
        public static DataSet Get_FormaPago_Lista()
        {
            CvSecurity _oCvSecurity = new CvSecurity();
            _oCvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            FbCommand _oCommand = new FbCommand("SP_LK_CARGO_FORMAPAGO", _oCvSecurity.Connection)
            {
                CommandType = CommandType.StoredProcedure,
            };

            DataSet _dsFormaPagoLista = new DataSet();
            try
            {
                FbDataAdapter _oDataAdapter = new FbDataAdapter(_oCommand);
                _oDataAdapter.Fill(_dsFormaPagoLista);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _oCvSecurity.Disconnect();
            }
            return _dsFormaPagoLista;
        }

        public static DataSet Get_Concepto_Lista()
        {
            CvSecurity _oCvSecurity = new CvSecurity();
            _oCvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            FbCommand _oCommand = new FbCommand("SP_CARGO_SEL_CONCEPTO", _oCvSecurity.Connection);

            _oCommand.CommandType = CommandType.StoredProcedure;

            FbParameter _oSPParam1 = new FbParameter();
            _oSPParam1.ParameterName = "@CONCEPTOID_IN";
            _oSPParam1.FbDbType = FbDbType.Integer;
            _oSPParam1.Value = System.DBNull.Value;
            _oSPParam1.Direction = ParameterDirection.Input;
            _oCommand.Parameters.Add(_oSPParam1);

            DataSet _dsConceptoLista = new DataSet();
            try
            {
                FbDataAdapter _oDataAdapter = new FbDataAdapter(_oCommand);
                _oDataAdapter.Fill(_dsConceptoLista);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _oCvSecurity.Disconnect();
            }
            return _dsConceptoLista;
        }

        /// <summary>
        /// Returns the charges that are not deleted, are flagged for a move and are not yet moved
        /// (ISDELETED 0, NEEDSMOVE 1, ISMOVED 0), each with its lines loaded. Every match opens one
        /// more connection through Get_CargoLineas, so N matches mean N + 1 connections. With no
        /// match the list is empty.
        /// </summary>
        public List<Cargo> GetCargosToMove()
        {
            List<Cargo> list = new List<Cargo>();

            // The filter is fixed in the statement text and takes no parameters.
            string _sql = "SELECT * FROM TBL_CARGO WHERE ISDELETED = 0 AND NEEDSMOVE = 1 AND ISMOVED = 0;";

            CvSecurity _CvSecurity = new CvSecurity();
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection);

            _oCommand.CommandType = CommandType.StoredProcedure;

            DataSet _dsCargo = new DataSet();

            FbDataAdapter _oDataAdapter = new FbDataAdapter(_oCommand);
            try
            {
                _oDataAdapter.Fill(_dsCargo);

                if (_dsCargo.Tables["Table"].Rows.Count > 0)
                {
                    foreach (DataRow dr in _dsCargo.Tables["Table"].Rows)
                    {
                        Cargo _oCargo = new Cargo();
                        // CARGOID and PACIENTEID must be non-null boxed Int32 values for these
                        // direct casts.
                        _oCargo.Id = (int)dr["CARGOID"];
                        _oCargo.PacienteId = (int)dr["PACIENTEID"];
                        if (!(Convert.IsDBNull(dr["CONSULTAID"])))
                        {
                            _oCargo.ConsultaId = (int)dr["CONSULTAID"];
                        }
                        if (!(Convert.IsDBNull(dr["CARGO_TIPOID"])))
                        {
                            _oCargo.CargoTipoId = (int)dr["CARGO_TIPOID"];
                        }
                        if (!(Convert.IsDBNull(dr["FORMAPAGOID"])))
                        {
                            // FORMAPAGOID goes through Convert.ToInt16, which accepts any numeric
                            // column type but throws OverflowException above 32767; the same holds
                            // for PAGADO and the flag columns below.
                            _oCargo.FormaPagoId = Convert.ToInt16(dr["FORMAPAGOID"]);
                        }
                        try
                        {
                            _oCargo.FechaDeCargo = (DateTime)dr["FECHADECARGO"];
                        }
                        catch
                        {
                            _oCargo.FechaDeCargo = DateTime.Parse(Functions.DefaultDate);
                        }
                        if (!(Convert.IsDBNull(dr["PAGADO"])))
                        {
                            _oCargo.Pagado = Convert.ToInt16(dr["PAGADO"]);
                        }
                        try
                        {
                            _oCargo.FechaDeCobro = (DateTime)dr["FECHADECOBRO"];
                        }
                        catch
                        {
                            _oCargo.FechaDeCobro = DateTime.Parse(Functions.DefaultDate);
                        }
                        _oCargo.Observaciones = dr["OBSERVACIONES"].ToString();
                        try
                        {
                            _oCargo.FechaDeCreacion = Convert.ToDateTime(dr["FECHADECREACION"]);
                        }
                        catch
                        {
                            _oCargo.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
                        }
                        if (!(Convert.IsDBNull(dr["NEEDSMOVE"])))
                        {
                            _oCargo.NeedsMove = Convert.ToInt16(dr["NEEDSMOVE"]);
                        }
                        if (!(Convert.IsDBNull(dr["ISMOVED"])))
                        {
                            _oCargo.IsMoved = Convert.ToInt16(dr["ISMOVED"]);
                        }
                        // The line query runs on its own connection while this one is still open.
                        _oCargo.CargoLineas = Get_CargoLineas(_oCargo.Id);
                        if (!(Convert.IsDBNull(dr["ISDELETED"])))
                        {
                            _oCargo.IsDeleted = Convert.ToInt16(dr["ISDELETED"]);
                        }

                        list.Add(_oCargo);
                    }
                }
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return list;
        }

        /// <summary>
        /// Finds charges already moved (NEEDSMOVE 1, ISMOVED 1) that still have at least one line
        /// with a null LEDGERID, and maps them the same way GetCargosToMove does, lines included.
        /// Deleted charges are not filtered out here. Each result carries all of its lines,
        /// including those that already have a LEDGERID, because Get_CargoLineas loads every line
        /// of the charge.
        /// </summary>
        public IEnumerable<Cargo> GetCargosWithoutLedgerToFix()
        {
            var result = new List<Cargo>();

            // The subquery collects the ids of charges with an unlinked line; GROUP BY lists each
            // id once, and a charge with three such lines still appears once in the result.
            string _sql = "SELECT * FROM TBL_CARGO WHERE CARGOID IN (SELECT CARGOID FROM TBL_CARGO_LINEA WHERE " +
                "LEDGERID IS NULL GROUP BY CARGOID) AND NEEDSMOVE = 1 AND ISMOVED = 1;";

            CvSecurity _CvSecurity = new CvSecurity();
            _CvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            FbCommand _oCommand = new FbCommand(_sql, _CvSecurity.Connection);

            _oCommand.CommandType = CommandType.StoredProcedure;

            DataSet _dsCargo = new DataSet();

            FbDataAdapter _oDataAdapter = new FbDataAdapter(_oCommand);
            try
            {
                _oDataAdapter.Fill(_dsCargo);

                if (_dsCargo.Tables["Table"].Rows.Count > 0)
                {
                    foreach (DataRow dr in _dsCargo.Tables["Table"].Rows)
                    {
                        Cargo _oCargo = new Cargo();
                        _oCargo.Id = (int)dr["CARGOID"];
                        _oCargo.PacienteId = (int)dr["PACIENTEID"];

                        if (!(Convert.IsDBNull(dr["CONSULTAID"])))
                        {
                            _oCargo.ConsultaId = (int)dr["CONSULTAID"];
                        }

                        if (!(Convert.IsDBNull(dr["CARGO_TIPOID"])))
                        {
                            _oCargo.CargoTipoId = (int)dr["CARGO_TIPOID"];
                        }

                        if (!(Convert.IsDBNull(dr["FORMAPAGOID"])))
                        {
                            _oCargo.FormaPagoId = Convert.ToInt16(dr["FORMAPAGOID"]);
                        }

                        try
                        {
                            _oCargo.FechaDeCargo = (DateTime)dr["FECHADECARGO"];
                        }
                        catch
                        {
                            _oCargo.FechaDeCargo = DateTime.Parse(Functions.DefaultDate);
                        }

                        if (!(Convert.IsDBNull(dr["PAGADO"])))
                        {
                            _oCargo.Pagado = Convert.ToInt16(dr["PAGADO"]);
                        }

                        try
                        {
                            _oCargo.FechaDeCobro = (DateTime)dr["FECHADECOBRO"];
                        }
                        catch
                        {
                            _oCargo.FechaDeCobro = DateTime.Parse(Functions.DefaultDate);
                        }

                        _oCargo.Observaciones = dr["OBSERVACIONES"].ToString();

                        try
                        {
                            _oCargo.FechaDeCreacion = Convert.ToDateTime(dr["FECHADECREACION"]);
                        }
                        catch
                        {
                            _oCargo.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
                        }

                        if (!(Convert.IsDBNull(dr["NEEDSMOVE"])))
                        {
                            _oCargo.NeedsMove = Convert.ToInt16(dr["NEEDSMOVE"]);
                        }

                        if (!(Convert.IsDBNull(dr["ISMOVED"])))
                        {
                            _oCargo.IsMoved = Convert.ToInt16(dr["ISMOVED"]);
                        }

                        _oCargo.CargoLineas = Get_CargoLineas(_oCargo.Id);

                        if (!(Convert.IsDBNull(dr["ISDELETED"])))
                        {
                            _oCargo.IsDeleted = Convert.ToInt16(dr["ISDELETED"]);
                        }

                        result.Add(_oCargo);
                    }
                }
            }
            finally
            {
                _CvSecurity.Disconnect();
            }

            return result;
        }
    }
}
