/*
 * Maps TBL_CONSULTA rows to Consulta objects and writes consults through Firebird stored
 * procedures. Every read funnels through Get(DataRow), which fills the scalar fields from the row.
 * It then asks seven singleton providers, keyed by the consult's id, for the Enfermedades,
 * Medicamentos, Ledgers, Vacunas, Fotografias, Laboratorios and Parametros collections. Creating a
 * consult takes two steps: Add calls SP_CONSULTA_INS_BAS with only patient and doctor and takes
 * back the new id, then Save sends the remaining fields to SP_CONSULTA_UPD_BAS. Remove never
 * deletes; it sets IsDeleted and saves, and the Terapeutica column list is shared by the reader
 * and by Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataSets;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Classe para gerenciar os dados de Consulta.
    /// </summary>
    public class ConsultaDataProvider : BaseDataProvider<Consulta>
    {
        private readonly string[] _terapeuticaOrderedColumnNames = new string[] { "TERAPEUTICA", "TERAPEUTICA2", "TERAPEUTICA3", "TERAPEUTICA4", "TERAPEUTICA5" };

        /// <summary>
        /// Builds one Consulta from a row. The direct (int) and (decimal) casts unbox, so those
        /// columns must arrive with exactly that .NET type. Nullable measures are checked for
        /// DBNull first and otherwise keep the entity's own value.
        /// </summary>
        public override Consulta Get(DataRow row)
        {
            Consulta item = new Consulta();

            // Id.
            item.Id = (int)row["CONSULTAID"];

            // PacienteID.
            item.PacienteId = (int)row["PACIENTEID"];

            // MedicoId.
            item.MedicoId = (int)row["MEDICOID"];

            // FechaDeConsulta.
            try
            {
                // Any failure of the cast, including DBNull, falls back to the date parsed from
                // Functions.DefaultDate.
                item.FechaDeConsulta = (DateTime)row["FECHADECONSULTA"];
            }
            catch
            {
                item.FechaDeConsulta = DateTime.Parse(Functions.DefaultDate);
            }

            // MotivoConsulta.
            item.MotivoConsulta = row["MOTIVOCONSULTA"].ToString();

            // Parámetros antropométricos (Peso).
            if (!Convert.IsDBNull(row["PESO"]))
            {
                // The decimal cast needs the value boxed as decimal. The DBNull check before it
                // leaves Peso at its default when the column is empty.
                item.Peso = (decimal)row["PESO"];
            }

            // Parámetros PesoRegular.
            if (!Convert.IsDBNull(row["PESOREGULAR"]))
            {
                item.PesoRegular = (decimal)row["PESOREGULAR"];
            }

            // Parámetros antropométricos (PesoIdeal).
            if (!Convert.IsDBNull(row["PESOIDEAL"]))
            {
                item.PesoIdeal = (decimal)row["PESOIDEAL"];
            }

            // Parámetros antropométricos (Talla).
            if (!Convert.IsDBNull(row["TALLA"]))
            {
                item.Talla = (decimal)row["TALLA"];
            }

            // Parámetros antropométricos (PresiónSistólica).
            if (!Convert.IsDBNull(row["PRESIONSISTOLICA"]))
            {
                // Convert.ToInt16 accepts any numeric type in range before widening to int; an int
                // 120 becomes 120, while a value above 32767 throws OverflowException.
                item.PresionSistolica = (int)Convert.ToInt16(row["PRESIONSISTOLICA"]);
            }

            // Parámetros antropométricos (PresiónDiastólica).
            if (!Convert.IsDBNull(row["PRESIONDIASTOLICA"]))
            {
                item.PresionDiastolica = (int)Convert.ToInt16(row["PRESIONDIASTOLICA"]);
            }

            // Parámetros antropométricos (Pulso).
            if (!Convert.IsDBNull(row["PULSO"]))
            {
                item.Pulso = (int)Convert.ToInt16(row["PULSO"]);
            }

            // Parámetros antropométricos (Temperatura).
            if (!Convert.IsDBNull(row["TEMPERATURA"]))
            {
                item.Temperatura = (decimal)row["TEMPERATURA"];
            }

            // Parámetros antropométricos (FrecuenciaRespiratoria).
            if (!Convert.IsDBNull(row["FRECUENCIARESPIRATORIA"]))
            {
                item.FrecuenciaRespiratoria = (int)Convert.ToInt16(row["FRECUENCIARESPIRATORIA"]);
            }

            // Parámetros antropométricos (FrecuenciaCardiaca).
            if (!Convert.IsDBNull(row["FRECUENCIACARDIACA"]))
            {
                item.FrecuenciaCardiaca = (int)Convert.ToInt16(row["FRECUENCIACARDIACA"]);
            }

            // Somatometria.
            item.Somatometria = row["SOMATOMETRIA"].ToString();

            // Sintomas.
            item.Sintomas = row["SINTOMAS"].ToString();

            // EstudiosDeLaboratorio.
            item.EstudiosDeLaboratorio = row["ESTUDIOSDELABORATORIO"].ToString();

            // EstudiosLaboratorioResultados.
            item.EstudiosLaboratorioResultados = row["ESTUDIOSLABRESULT"].ToString();

            // Diagnostico.
            item.Diagnostico = row["DIAGNOSTICO"].ToString();

            // AparatosYSistemas.
            item.AparatosYSistemas = row["APARATOSYSISTEMAS"].ToString();

            // ExploracionFisica.
            item.ExploracionFisica = row["EXPLORACIONFISICA"].ToString();

            // Terapeutica.
            for (int i = 0; i < item.Terapeutica.MaxValue; i++)
            {
                // Columns absent from the result set are skipped, so this mapper also handles
                // queries returning fewer than five TERAPEUTICA columns. Skipped slots keep
                // whatever the new Consulta holds.
                var columnName = _terapeuticaOrderedColumnNames[i];
                if (!row.Table.Columns.Contains(columnName))
                    continue;

                item.Terapeutica[i] = row[columnName].ToString();
            }

            // SplitRecetas.
            try
            {
                // Convert.ToBoolean turns a numeric 0 into false and any other number into true.
                // DBNull or an unconvertible value throws and ends up as false.
                item.SplitRecetas = Convert.ToBoolean(row["SPLITRECETAS"]);
            }
            catch
            {
                item.SplitRecetas = false;
            }

            // Observaciones.
            item.Observaciones = row["OBSERVACIONES"].ToString();

            // A NOTA MEDICA LA LLAMAREMOS NOTA.
            // Notas.
            item.Notas = row["NOTAS"].ToString();

            // Tratamiento.
            item.Tratamiento = row["TRATAMIENTO"].ToString();

            // TipoDeConsulta.
            item.TipoDeConsulta = row["TIPOCONSULTA"].ToString();

            // Oximetría.
            if (!Convert.IsDBNull(row["OXIMETRIA"]))
            {
                item.Oximetria = (decimal)row["OXIMETRIA"];
            }

            // Imc.
            if (!Convert.IsDBNull(row["IMC"]))
            {
                item.Imc = (decimal)row["IMC"];
            }

            // DiagnosticoImc.
            item.DiagnosticoImc = row["DIAGNOSTICOIMC"].ToString();

            // FechaDeCreacion.
            try
            {
                // Unlike FechaDeConsulta, this goes through Convert.ToDateTime, so a string that
                // parses as a date is also accepted before the fallback applies.
                item.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                item.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // IsDeleted.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                // Unboxing through short requires the column to arrive as Int16.
                item.IsDeleted = (int)(short)row["ISDELETED"];
            }

            // Enfermedades.
            item.Enfermedades = GenericSingleton<EnfermedadDataProvider>.GetInstance().GetByConsultaId(item.Id);

            // Medicamentos.
            item.Medicamentos = GenericSingleton<ConsultaMedicamentoDataProvider>.GetInstance().GetByConsultaId(item.Id);

            // Ledgers.
            item.Ledgers = GenericSingleton<LedgerDataProvider>.GetInstance().GetByConsultaId(item.Id);

            // Vacunas.
            item.Vacunas = GenericSingleton<VacunacionDataProvider>.GetInstance().GetByConsultaId(item.Id);

            // Fotografias.
            item.Fotografias = GenericSingleton<FotografiaDataProvider>.GetInstance().GetByConsultaId(item.Id);

            // Laboratorios.
            item.Laboratorios = GenericSingleton<ConsultaLaboratorioDataProvider>.GetInstance().GetByConsultaId(item.Id);

            // Parametros metabolicos.
            item.Parametros = GenericSingleton<ConsultaParametroDataProvider>.GetInstance().GetByConsultaId(item.Id);

            // Each of the seven collections above was loaded by a separate provider call on
            // item.Id. Mapping N rows therefore makes 7 × N further lookups, for example 70 for a
            // list of 10 consults.
            return item;
        }

        public override Consulta Get(int id)
        {
            // Unlike Get(), this lookup does not filter on ISDELETED, so a soft-deleted consult is
            // still returned. A missing id gives a new Consulta instead of null.
            string sql = string.Format("SELECT FIRST 1 * FROM TBL_CONSULTA WHERE CONSULTAID = {0};", id);
            DataSet dataSet = this.GetDataSet(sql);
            Consulta item = new Consulta();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                item = this.Get(dataSet.Tables[0].Rows[0]);
            }

            return item;
        }

        public override IList<Consulta> Get()
        {
            // Only consults not flagged as deleted are listed, and each row goes through
            // Get(DataRow) with its child lookups.
            string sql = "SELECT * FROM TBL_CONSULTA WHERE ISDELETED = 0;";
            DataSet dataSet = this.GetDataSet(sql);
            List<Consulta> list = new List<Consulta>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    Consulta item = this.Get(row);
                    list.Add(item);
                }
            }

            return list;
        }

        public override Consulta Save(Consulta consulta)
        {

            // Id 0 means the consult has not been created through Add yet, so the call returns
            // without touching the database.
            if (consulta.Id == 0)
            {
                return consulta;
            }

            CvSecurity conn = new CvSecurity();
            conn.Connect(CvSecurity.Database.MiConsultorio);
            // Each save opens its own connection and transaction on the MiConsultorio database.
            FirebirdSql.Data.FirebirdClient.FbTransaction transaction = conn.Connection.BeginTransaction();
            // The procedure is keyed by CONSULTAID. PacienteId and FechaDeCreacion are not among
            // its parameters, so Save cannot change them.
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand("SP_CONSULTA_UPD_BAS", conn.Connection, transaction);
            cmd.CommandType = CommandType.StoredProcedure;

            FirebirdSql.Data.FirebirdClient.FbParameter param1 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@CONSULTAID", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.Id };
            FirebirdSql.Data.FirebirdClient.FbParameter param2 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDICOID", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.MedicoId };
            FirebirdSql.Data.FirebirdClient.FbParameter param3 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FECHACONSULTA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, Value = consulta.FechaDeConsulta };
            // Text fields are sent as VarChar with size 2000, except SOMATOMETRIA at 50, and
            // TIPOCONSULTA and DIAGNOSTICOIMC, which carry no size.
            FirebirdSql.Data.FirebirdClient.FbParameter param4 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MOTIVOCONSULTA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.MotivoConsulta };
            FirebirdSql.Data.FirebirdClient.FbParameter param5 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PESO", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Decimal, Value = consulta.Peso };
            FirebirdSql.Data.FirebirdClient.FbParameter param6 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PESOREGULAR", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Decimal, Value = consulta.PesoRegular };
            FirebirdSql.Data.FirebirdClient.FbParameter param7 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PESOIDEAL", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Decimal, Value = consulta.PesoIdeal };
            FirebirdSql.Data.FirebirdClient.FbParameter param8 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@TALLA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Decimal, Value = consulta.Talla };
            FirebirdSql.Data.FirebirdClient.FbParameter param9 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRESIONSISTOLICA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.PresionSistolica };
            FirebirdSql.Data.FirebirdClient.FbParameter param10 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PRESIONDIASTOLICA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.PresionDiastolica };
            FirebirdSql.Data.FirebirdClient.FbParameter param11 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PULSO", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.Pulso };
            FirebirdSql.Data.FirebirdClient.FbParameter param12 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@TEMPERATURA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Decimal, Value = consulta.Temperatura };
            FirebirdSql.Data.FirebirdClient.FbParameter param13 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FRECUENCIARESPIRATORIA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.FrecuenciaRespiratoria };
            FirebirdSql.Data.FirebirdClient.FbParameter param14 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@FRECUENCIACARDIACA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.FrecuenciaCardiaca };
            FirebirdSql.Data.FirebirdClient.FbParameter param15 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@OXIMETRIA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Decimal, Value = consulta.Oximetria };
            FirebirdSql.Data.FirebirdClient.FbParameter param16 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SOMATOMETRIA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 50, Value = consulta.Somatometria };
            FirebirdSql.Data.FirebirdClient.FbParameter param17 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SINTOMAS", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.Sintomas };
            FirebirdSql.Data.FirebirdClient.FbParameter param18 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ESTUDIOSDELABORATORIO", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.EstudiosDeLaboratorio };
            FirebirdSql.Data.FirebirdClient.FbParameter param19 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ESTUDIOSLABRESULT", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.EstudiosLaboratorioResultados };
            FirebirdSql.Data.FirebirdClient.FbParameter param20 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DIAGNOSTICO", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.Diagnostico };
            FirebirdSql.Data.FirebirdClient.FbParameter param21 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@TRATAMIENTO", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.Tratamiento };
            FirebirdSql.Data.FirebirdClient.FbParameter param22 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@APARATOSYSISTEMAS", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.AparatosYSistemas };
            FirebirdSql.Data.FirebirdClient.FbParameter param23 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@EXPLORACIONFISICA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.ExploracionFisica };

            // Parameters are added in a fixed sequence: these 23, then one per Terapeutica slot,
            // then eight from @OBSERVACIONES to @CV3_CONSULTAID. With a MaxValue of 5 that makes
            // 36 parameters.
            cmd.Parameters.Add(param1);
            cmd.Parameters.Add(param2);
            cmd.Parameters.Add(param3);
            cmd.Parameters.Add(param4);
            cmd.Parameters.Add(param5);
            cmd.Parameters.Add(param6);
            cmd.Parameters.Add(param7);
            cmd.Parameters.Add(param8);
            cmd.Parameters.Add(param9);
            cmd.Parameters.Add(param10);
            cmd.Parameters.Add(param11);
            cmd.Parameters.Add(param12);
            cmd.Parameters.Add(param13);
            cmd.Parameters.Add(param14);
            cmd.Parameters.Add(param15);
            cmd.Parameters.Add(param16);
            cmd.Parameters.Add(param17);
            cmd.Parameters.Add(param18);
            cmd.Parameters.Add(param19);
            cmd.Parameters.Add(param20);
            cmd.Parameters.Add(param21);
            cmd.Parameters.Add(param22);
            cmd.Parameters.Add(param23);

            // One VarChar parameter is added per Terapeutica slot, named from the shared column
            // array; slot 4 becomes @TERAPEUTICA5.
            for (int i = 0; i < consulta.Terapeutica.MaxValue; i++)
            {
                string columnName = _terapeuticaOrderedColumnNames[i];
                FirebirdSql.Data.FirebirdClient.FbParameter param = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = string.Format("@{0}", columnName), FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.Terapeutica[i] };
                cmd.Parameters.Add(param);
            }

            FirebirdSql.Data.FirebirdClient.FbParameter param31 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@OBSERVACIONES", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.Observaciones };
            FirebirdSql.Data.FirebirdClient.FbParameter param32 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@NOTAS", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Size = 2000, Value = consulta.Notas };
            // The boolean is stored as SmallInt 1 or 0, the numeric form that Get(DataRow) turns
            // back into a bool through Convert.ToBoolean.
            FirebirdSql.Data.FirebirdClient.FbParameter param33 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@SPLITRECETAS", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, Value = (consulta.SplitRecetas == true ? 1 : 0) };
            FirebirdSql.Data.FirebirdClient.FbParameter param34 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@TIPOCONSULTA", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Value = consulta.TipoDeConsulta };
            FirebirdSql.Data.FirebirdClient.FbParameter param35 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@IMC", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Decimal, Value = consulta.Imc };
            FirebirdSql.Data.FirebirdClient.FbParameter param36 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@DIAGNOSTICOIMC", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, Value = consulta.DiagnosticoImc };
            // IsDeleted is sent with every update, which is how the flag set by Remove reaches the
            // table.
            FirebirdSql.Data.FirebirdClient.FbParameter param37 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ISDELETED", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.IsDeleted };
            FirebirdSql.Data.FirebirdClient.FbParameter param38 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@CV3_CONSULTAID", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.Cv3ConsultaId };

            cmd.Parameters.Add(param31);
            cmd.Parameters.Add(param32);
            cmd.Parameters.Add(param33);
            cmd.Parameters.Add(param34);
            cmd.Parameters.Add(param35);
            cmd.Parameters.Add(param36);
            cmd.Parameters.Add(param37);
            cmd.Parameters.Add(param38);

            try
            {
                cmd.ExecuteNonQuery();
                // The commit runs only after the procedure returns without an exception. The
                // connection is closed in finally in both cases.
                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                conn.Disconnect();
            }

            return consulta;
        }

        public override void Remove(Consulta consulta)
        {
            // Never remove any consulta for historical reasons.
            consulta.IsDeleted = 1;
            // Remove sets IsDeleted to 1 and resaves the whole consult. For a consult with Id 0,
            // Save returns early, so only the in-memory flag changes.
            this.Save(consulta);
        }

        public override Consulta Add(Consulta consulta)
        {
            CvSecurity conn = new CvSecurity();
            conn.Connect(CvSecurity.Database.MiConsultorio);
            FirebirdSql.Data.FirebirdClient.FbTransaction t = conn.Connection.BeginTransaction();
            // This procedure takes only patient and doctor and returns the new CONSULTAID. The
            // other fields of the passed object are not stored until Save is called with the new
            // Id.
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand("SP_CONSULTA_INS_BAS", conn.Connection, t);
            cmd.CommandType = CommandType.StoredProcedure;

            FirebirdSql.Data.FirebirdClient.FbParameter param = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PACIENTEID", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.PacienteId, Direction = ParameterDirection.Input };
            FirebirdSql.Data.FirebirdClient.FbParameter param2 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDICOID", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = consulta.MedicoId, Direction = ParameterDirection.Input };
            // With output direction, the procedure fills this value, and it is read back after the
            // commit.
            FirebirdSql.Data.FirebirdClient.FbParameter param3 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@CONSULTAID", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Direction = ParameterDirection.Output };

            cmd.Parameters.Add(param);
            cmd.Parameters.Add(param2);
            cmd.Parameters.Add(param3);

            try
            {
                cmd.ExecuteNonQuery();
                // The id is copied from the output parameter only after the commit. If execution
                // throws, consulta.Id keeps its previous value.
                t.Commit();
                t.Dispose();

                //Coloca en el objeto el id del nuevo elemento.
                consulta.Id = (int)param3.Value;
            }
            finally
            {
                conn.Disconnect();
            }

            return consulta;
        }

        /// <summary>
        /// Obtiene la última consulta del paciente indicado.
        /// </summary>
        /// <param name="pacienteId">ID del paciente.</param>
        /// <returns>La última consulta.</returns>
        public Consulta GetLast(int pacienteId)
        {
            // The latest consult is chosen by FECHADECREACION, the record's creation time, not by
            // FECHADECONSULTA. There is no ISDELETED filter, so a soft-deleted consult can be the
            // result, and no match yields a new Consulta.
            string sql = string.Format("SELECT FIRST 1 * FROM TBL_CONSULTA WHERE PACIENTEID = {0} ORDER BY FECHADECREACION DESC;", pacienteId);
            DataSet dataSet = this.GetDataSet(sql);
            Consulta item = new Consulta();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                item = this.Get(dataSet.Tables[0].Rows[0]);
            }

            return item;
        }

        /// <summary>
        /// Obtiene la primera consulta del paciente indicado.
        /// </summary>
        /// <param name="pacienteId">ID del paciente.</param>
        /// <returns>La primera consulta encontrada.</returns>
        public Consulta GetFirst(int pacienteId)
        {
            // Uses the same query as GetLast in ascending order, returning the patient's earliest
            // created consult, deleted or not.
            string sql = string.Format("SELECT FIRST 1 * FROM TBL_CONSULTA WHERE PACIENTEID = {0} ORDER BY FECHADECREACION ASC;", pacienteId);
            DataSet dataSet = this.GetDataSet(sql);
            Consulta item = new Consulta();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                item = this.Get(dataSet.Tables[0].Rows[0]);
            }

            return item;
        }

        /// <summary>
        /// Obtiene las consultas del paciente y médico indicados.
        /// </summary>
        /// <param name="pacienteId">ID del paciente.</param>
        /// <param name="medicoId">ID del médico.</param>
        /// <param name="isDeleted">Indicador de consultas eliminadas.</param>
        /// <returns>La lista de consultas.</returns>
        public ds_consulta GetConsultaList(int pacienteId, int medicoId, int isDeleted)
        {
            CvSecurity conn = new CvSecurity();
            conn.Connect(CvSecurity.Database.MiConsultorio);
            // Runs SP_CONSULTA_SEL_SEARCH without a transaction and fills a typed dataset instead
            // of mapping entities, so no child collections are loaded.
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand("SP_CONSULTA_SEL_SEARCH", conn.Connection);
            cmd.CommandType = CommandType.StoredProcedure;
            FirebirdSql.Data.FirebirdClient.FbParameter param = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@PACIENTEID", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = pacienteId, Direction = ParameterDirection.Input };
            FirebirdSql.Data.FirebirdClient.FbParameter param2 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@MEDICOID", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = medicoId, Direction = ParameterDirection.Input };
            FirebirdSql.Data.FirebirdClient.FbParameter param3 = new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "@ISDELETED", FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, Value = isDeleted, Direction = ParameterDirection.Input };
            cmd.Parameters.Add(param);
            cmd.Parameters.Add(param2);
            cmd.Parameters.Add(param3);
            ds_consulta ds = new ds_consulta();

            try
            {
                FirebirdSql.Data.FirebirdClient.FbDataAdapter adapter = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(cmd);
                // The rows land in the dt_tbl_consulta_search table of ds_consulta. The finally
                // block disconnects once filling ends or fails.
                adapter.Fill(ds, "dt_tbl_consulta_search");
            }
            finally
            {
                conn.Disconnect();
            }

            return ds;
        }
    }
}
