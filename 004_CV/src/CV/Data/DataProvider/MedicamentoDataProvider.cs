/*
 * Maps rows of LK_MEDICAMENTO to Medicamento objects, including an optional link column
 * CV3_MEDICAMENTOID. Reads share Get(DataRow) and ignore rows whose ISDELETED is not 0. Save
 * rewrites all columns for an existing key, and Remove sets IsDeleted to 1 and calls Save. Unlike
 * the other providers, Add calls the SP_MEDICAMENTO_INS_MED stored procedure and takes the new key
 * from an output parameter. GetByCv3Id searches the full in-memory list. GetMedicamentoLista
 * copies fields from the shared MedicamentoListaDataProvider instance into a new MedicamentoLista.
 */
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace CV.Data.DataProvider
{
    public class MedicamentoDataProvider : BaseDataProvider<Medicamento>
    {
        public override Medicamento Get(DataRow row)
        {
            // The id unbox throws if MEDICAMENTOID is null, while the text columns become strings
            // through ToString.
            var item = new Medicamento
            {
                Id = (int)row["MEDICAMENTOID"],
                MedicamentoNombre = row["MEDICAMENTO"].ToString(),
                Presentacion = row["PRESENTACION"].ToString(),
                DosisRecomendada = row["DOSISRECOMENDADA"].ToString(),
            };

            // The link column is nullable; when it is null, Cv3MedicamentoId keeps the entity's
            // default.
            if (!Convert.IsDBNull(row["CV3_MEDICAMENTOID"]))
                item.Cv3MedicamentoId = (int)row["CV3_MEDICAMENTOID"];

            item.NombreComercial = row["NOMBRECOMERCIAL"].ToString();

            // A null or unreadable creation date is replaced by the date parsed from
            // Functions.DefaultDate.
            try { item.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]); }
            catch { item.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate); }

            if (!Convert.IsDBNull(row["ISDELETED"])) item.IsDeleted = (int)(Int16)row["ISDELETED"];
            return item;
        }

        public override Medicamento Get(int id)
        {
            var sql = $"SELECT FIRST 1 * FROM LK_MEDICAMENTO WHERE MEDICAMENTOID = {id} AND ISDELETED = 0;";
            DataSet dsData = GetDataSet(sql);
            // When the key is missing or soft-deleted, callers receive an empty Medicamento, not
            // null.
            var getProcedure = new Medicamento();

            if (dsData.Tables[0].Rows.Count > 0)
                getProcedure = Get(dsData.Tables[0].Rows[0]);

            return getProcedure;
        }

        public override IList<Medicamento> Get()
        {
            var dsData = GetDataSet("SELECT * FROM LK_MEDICAMENTO WHERE ISDELETED = 0;");
            var list = new List<Medicamento>();
            if (dsData.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow item in dsData.Tables[0].Rows)
                {
                    var medicamento = Get(item);
                    list.Add(medicamento);
                }
            }
            return list;
        }

        public override Medicamento Save(Medicamento medicamento)
        {
            // An Id of 0 is returned untouched, because only rows that already exist are updated.
            if (medicamento.Id == 0) return medicamento;

            //update
            var sqlUpdate = @"UPDATE    LK_MEDICAMENTO 
                 SET        MEDICAMENTO     = @MEDICAMENTO,
                            PRESENTACION    = @PRESENTACION,
                            DOSISRECOMENDADA= @DOSISRECOMENDADA,
                            CV3_MEDICAMENTOID = {0},
                            NOMBRECOMERCIAL = @NOMBRECOMERCIAL,
                            ISDELETED       = {1}
                WHERE       MEDICAMENTOID    = {2};";

            //remplazando caracteres especiales
            var medicamentoPrm = Functions.RemoveSpecialCharacters(medicamento.MedicamentoNombre);
            // Each of the four text fields passes through RemoveSpecialCharacters before binding,
            // and a null result is bound as an empty string.
            var presentacionPrm = Functions.RemoveSpecialCharacters(medicamento.Presentacion);
            var dosisRecomendadaPrm = Functions.RemoveSpecialCharacters(medicamento.DosisRecomendada);
            var nombreComercialPrm = Functions.RemoveSpecialCharacters(medicamento.NombreComercial);

            // Cv3MedicamentoId is formatted as a plain number, so 0 is written as 0 here. For
            // example, with IsDeleted 0 and Id 12 the text gives "CV3_MEDICAMENTOID = 0, ISDELETED
            // = 0 WHERE MEDICAMENTOID = 12".
            var sql = string.Format(sqlUpdate,
                                    medicamento.Cv3MedicamentoId,
                                    medicamento.IsDeleted,
                                    medicamento.Id);

            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = security.Connection.BeginTransaction();
            var ftCommand = new FbCommand(sql, security.Connection, transaction) { CommandType = CommandType.Text };
            ftCommand.Parameters.AddWithValue("@MEDICAMENTO", medicamentoPrm ?? string.Empty);
            ftCommand.Parameters.AddWithValue("@PRESENTACION", presentacionPrm ?? string.Empty);
            ftCommand.Parameters.AddWithValue("@DOSISRECOMENDADA", dosisRecomendadaPrm ?? string.Empty);
            ftCommand.Parameters.AddWithValue("@NOMBRECOMERCIAL", nombreComercialPrm ?? string.Empty);
            try
            {
                // If the update throws, the commit is skipped and finally still disconnects.
                ftCommand.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                security.Disconnect();
            }

            return medicamento;
        }

        public override void Remove(Medicamento medicamento)
        {
            // The row remains in the table, and the Get methods filter it out from then on.
            medicamento.IsDeleted = 1;
            Save(medicamento);
        }

        public override Medicamento Add(Medicamento medicamento)
        {
            var security = new CvSecurity();
            security.Connect(CvSecurity.Database.MiConsultorio);
            // The procedure call runs inside a single transaction, and the procedure itself
            // produces the key.
            var transaction = security.Connection.BeginTransaction();
            var ftCommand = new FbCommand("SP_MEDICAMENTO_INS_MED", security.Connection, transaction) { CommandType = CommandType.StoredProcedure };
            // The text parameters are VarChar of size 200 and are passed as given, without the
            // RemoveSpecialCharacters step that Save applies.
            var medicamentoPrm = new FbParameter { ParameterName = "@MEDICAMENTO", FbDbType = FbDbType.VarChar, Size = 200, Value = medicamento.MedicamentoNombre, Direction = ParameterDirection.Input };
            var presentacionPrm = new FbParameter { ParameterName = "@PRESENTACION", FbDbType = FbDbType.VarChar, Size = 200, Value = medicamento.Presentacion, Direction = ParameterDirection.Input };
            var dosisRecomendadaPrm = new FbParameter { ParameterName = "@DOSISRECOMENDADA", FbDbType = FbDbType.VarChar, Size = 200, Value = medicamento.DosisRecomendada, Direction = ParameterDirection.Input };
            var nombreComercialPrm = new FbParameter { ParameterName = "@NOMBRECOMERCIAL", FbDbType = FbDbType.VarChar, Size = 200, Value = medicamento.NombreComercial, Direction = ParameterDirection.Input };
            // A link id of 0 is sent as NULL and any other value as the integer, so 0 gives NULL
            // and 45 gives 45.
            var cv3MedicamentoIdPrm = new FbParameter { ParameterName = "@CV3_MEDICAMENTOID", FbDbType = FbDbType.Integer, Value = medicamento.Cv3MedicamentoId == 0 ? DBNull.Value : (object)Convert.ToInt32(medicamento.Cv3MedicamentoId), Direction = ParameterDirection.Input };
            // This output parameter receives the key the procedure assigns.
            var clavePrm = new FbParameter { ParameterName = "@MEDICAMENTOID", FbDbType = FbDbType.Integer, Direction = ParameterDirection.Output };

            ftCommand.Parameters.Add(medicamentoPrm);
            ftCommand.Parameters.Add(presentacionPrm);
            ftCommand.Parameters.Add(dosisRecomendadaPrm);
            ftCommand.Parameters.Add(nombreComercialPrm);
            ftCommand.Parameters.Add(cv3MedicamentoIdPrm);
            ftCommand.Parameters.Add(clavePrm);
            try
            {
                ftCommand.ExecuteNonQuery();
                transaction.Commit();
                transaction.Dispose();

                // The key is read only after the commit succeeds; the unbox expects the output to
                // hold an int.
                medicamento.Id = (int)clavePrm.Value;
            }
            finally
            {
                security.Disconnect();
            }

            return medicamento;
        }

        public Medicamento GetByCv3Id(int cv3MedicamentoId)
        {
            // Loads every non-deleted medicine and returns the first whose link id matches, or
            // null when none does. The cast relies on Get() returning a List.
            return ((List<Medicamento>)Get()).Find(x => x.Cv3MedicamentoId == cv3MedicamentoId);
        }

        public MedicamentoLista GetMedicamentoLista(int listaPkId)
        {
            var list = new MedicamentoLista();

            // The record is fetched through the shared singleton provider, and its fields are then
            // copied one by one into a new MedicamentoLista.
            var medicamentoLista = GenericSingleton<MedicamentoListaDataProvider>.GetInstance().Get(listaPkId);

            list.Id = medicamentoLista.Id;
            list.Catalogo = medicamentoLista.Catalogo;
            list.Categoria = medicamentoLista.Categoria;
            list.Medicamento = medicamentoLista.Medicamento;
            list.FechaDeCreacion = medicamentoLista.FechaDeCreacion;
            list.IsDeleted = medicamentoLista.IsDeleted;

            return list;
        }
    }
}
