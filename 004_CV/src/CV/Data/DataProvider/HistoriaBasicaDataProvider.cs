/*
 * Reads and writes a patient's historia basica: the TBL_HISTORIA_BASICA row, its antecedente row
 * in TBL_ANTECEDENTE (perinatal, ginecologico, obstetrico and heredo-familiar sections), the
 * antecedente's lists in TBL_ANTECEDENTE_ETS and TBL_HEREDO_FAMILIAR, and the patient's drugs
 * through DrugDataProvider. A patient without a stored record gets a new, unsaved one carrying
 * the patient id; Save inserts it the first time, so PacienteDataProvider can save the record it
 * read without adding it first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    /// <summary>
    /// Maps TBL_HISTORIA_BASICA rows to HistoriaBasica objects and writes them back, pulling in the
    /// antecedente row, its two child lists and the patient's drugs on every read. Reads filter on
    /// ISDELETED = 0, and Remove only sets that flag, so a removed record drops out of every query
    /// here while its rows stay in the tables. Save, Add and the two maintenance methods each open
    /// their own CvSecurity connection and disconnect in a finally block.
    /// </summary>
    public class HistoriaBasicaDataProvider : BaseDataProvider<HistoriaBasica>
    {
        /// <summary>
        /// Builds a full HistoriaBasica from one row that must carry every column named here, since
        /// the DataRow indexer throws for an unknown column. Text columns go through ToString, so a
        /// NULL comes back as an empty string. Integer columns go through ToInt, so NULL and 0 both
        /// read as 0. Flag columns go through ToBool, so NULL reads as false. Each call then runs
        /// further queries for the antecedente and the drugs, so mapping N rows costs N of those
        /// lookups.
        /// </summary>
        public override HistoriaBasica Get(DataRow row)
        {
            // The two id columns are unboxed with a direct cast, so each must hold a non-null
            // 32-bit integer. A NULL or any other stored type throws InvalidCastException here
            // instead of being converted.
            var historia = new HistoriaBasica
            {
                Id = (int)row["HISTORIABASICAID"],
                PacienteId = (int)row["PACIENTEID"],
                Alergias = row["ALERGIAS"].ToString(),
                Patologicos = row["PATOLOGICOS"].ToString(),
                NoPatologicos = row["NOPATOLOGICOS"].ToString(),
                TipoDeSangreId = ToInt(row["TIPODESANGREID"]),
                TabaquismoId = ToInt(row["TABAQUISMOID"]),
                AlcoholismoId = ToInt(row["ALCOHOLISMOID"]),
                Cabeza = row["CABEZA"].ToString(),
                HabitusExterior = row["HABITUSEXTERIOR"].ToString(),
                Cuello = row["CUELLO"].ToString(),
                Torax = row["TORAX"].ToString(),
                Abdomen = row["ABDOMEN"].ToString(),
                Genitales = row["GENITALES"].ToString(),
                Extremidades = row["EXTREMIDADES"].ToString(),
                ExploracionGinecologica = row["EXPLORACIONGINECOLOGICA"].ToString(),
                ColumnaVertebral = row["COLUMNAVERTEBRAL"].ToString(),
                ExploracionNeurologica = row["EXPLORACIONNEUROLOGICA"].ToString(),
                Reproductor = row["REPRODUCTOR"].ToString(),
                Hemolinfatico = row["HEMOLINFATICO"].ToString(),
                Cardiovascular = row["CARDIOVASCULAR"].ToString(),
                SistemaNervioso = row["SISTEMANERVIOSO"].ToString(),
                Mamas = row["MAMAS"].ToString(),
                MusculoEsqueletico = row["MUSCULOESQUELETICO"].ToString(),
                Urinario = row["URINARIO"].ToString(),
                Digestivo = row["DIGESTIVO"].ToString(),
                Endocrino = row["ENDOCRINO"].ToString(),
                Respiratorio = row["RESPIRATORIO"].ToString(),
                PielAnexos = row["PIELANEXOS"].ToString(),
                SistemasGenerales = row["SISTEMASGENERALES"].ToString(),
                Notas = row["NOTAS"].ToString(),
                Excercise = ToBool(row["EXCERCISE"]),
                ExcerciseMinutesPerDay = ToInt(row["EXCERCISEMINUTESPERDAY"]),
                SleepsAtDayTime = ToBool(row["SLEEPSATDAYTIME"]),
                HoursOfSleep = ToInt(row["HOURSOFSLEEP"]),
                MealsPerDay = ToInt(row["MEALSPERDAY"]),
                EatsBreakfast = ToBool(row["EATSBREAKFAST"]),
                Coffee = ToBool(row["COFFEE"]),
                CoffeeCupsPerDay = ToInt(row["COFFEECUPSPERDAY"]),
                SoftDrinks = ToBool(row["SOFTDRINKS"]),
                Diet = ToBool(row["DIET"]),
                DietInfo = row["DIETINFO"].ToString(),
                Smokes = ToBool(row["SMOKES"]),
                CigarretesADay = ToInt(row["CIGARRETESADAY"]),
                ExSmoker = ToBool(row["EXSMOKER"]),
                PassiveSmoker = ToBool(row["PASSIVESMOKER"]),
                AgeStartedToSmoke = ToInt(row["AGESTARTEDTOSMOKE"]),
                AgeQuitToSmoke = ToInt(row["AGEQUITTOSMOKE"]),
                DrinksAlcohol = ToBool(row["DRINKSALCOHOL"]),
                ExAlcoholic = ToBool(row["EXALCOHOLIC"]),
                AgeStartedToDrink = ToInt(row["AGESTARTEDTODRINK"]),
                AgeQuitToDrink = ToInt(row["AGEQUITTODRINK"]),
                BeersPerDay = ToInt(row["BEERSPERDAY"]),
                WinePerday = ToInt(row["WINEPERDAY"]),
                LiquorPerDay = ToInt(row["LIQUORPERDAY"]),
                DrugHabits = ToBool(row["DRUGHABITS"]),
                ExDrugAddict = ToBool(row["EXDRUGADDICT"]),
                IvDrugUser = ToBool(row["IVDRUGUSER"]),
                AgeStartedDrugs = ToInt(row["AGESTARTEDDRUGS"]),
                AgeQuitDrugs = ToInt(row["AGEQUITDRUGS"]),
                PracticaDeporte = ToBool(row["PRACTICADEPORTE"]),
                DeporteQuePractica = row["DEPORTEQUEPRACTICA"].ToString(),
                FrecuenciaDeporte = row["FRECUENCIADEPORTE"].ToString(),
                AutonomiaDeTrabajo = ToBool(row["AUTONOMIADETRABAJO"]),
                TurnosTrabajo = row["TURNOSTRABAJO"].ToString(),
                ActividadesDiaLibre = row["ACTIVIDADESDIALIBRE"].ToString(),
                SituacionesPersonales = row["SITUACIONESPERSONALES"].ToString(),
                Ojos = row["OJOS"].ToString(),
                Orl = row["ORL"].ToString()
            };

            // Any failure to read the creation date falls back to Functions.DefaultDate, so a bad
            // date never stops the record from loading. This covers a NULL, where
            // Convert.ToDateTime on DBNull throws InvalidCastException, and also a value that
            // cannot be converted.
            try
            {
                historia.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                // The fallback string must parse with DateTime.Parse under the current culture. If
                // it does not, this throws out of the catch block and the whole read fails.
                historia.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            // A NULL flag leaves IsDeleted at the value the new object starts with. A stored value
            // must be a SMALLINT, since it is unboxed straight to short.
            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                historia.IsDeleted = (short)row["ISDELETED"];
            }

            // get low lvl entities
            historia.Antecedentes = GetAntecedente(historia.Id);
            // Drugs are fetched by patient, not by this record's id, so every historia basica of
            // the same patient carries the same drug list.
            historia.Drugs = GenericSingleton<DrugDataProvider>.GetInstance().GetByPacienteId(historia.PacienteId);

            return historia;
        }

        /// <summary>
        /// Looks up one live record by its own id. A missing or deleted id returns a blank
        /// HistoriaBasica with Id 0 rather than null, so callers should test the Id. Saving that
        /// blank object writes nothing as long as its PacienteId is also 0.
        /// </summary>
        public override HistoriaBasica Get(int id)
        {
            var parameters = new List<FbParameter> { new FbParameter("@HISTORIABASICAID", id) };
            // FIRST 1 is Firebird's row limit, so at most one row is mapped even if several rows
            // share the id.
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM TBL_HISTORIA_BASICA WHERE HISTORIABASICAID = @HISTORIABASICAID AND ISDELETED = 0;", parameters);

            var historia = new HistoriaBasica();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                historia = Get(dataSet.Tables[0].Rows[0]);
            }

            return historia;
        }

        /// <summary>
        /// Returns every live record, each fully mapped. With N rows this issues the list query
        /// plus, for each row, up to three antecedente queries and one drug lookup.
        /// </summary>
        public override IList<HistoriaBasica> Get()
        {
            var dataSet = GetDataSet("SELECT * FROM TBL_HISTORIA_BASICA WHERE ISDELETED = 0;");
            var historias = new List<HistoriaBasica>();

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                historias.Add(Get(row));
            }

            return historias;
        }

        /// <summary>
        /// The patient's historia basica, or a new unsaved one for that patient when none is
        /// stored. With duplicates the oldest record wins, the one DeleteDuplicates keeps.
        /// </summary>
        public HistoriaBasica GetByPacienteId(int pacienteId)
        {
            var parameters = new List<FbParameter> { new FbParameter("@PACIENTEID", pacienteId) };
            // FIRST 1 together with ORDER BY HISTORIABASICAID picks the lowest id. For example,
            // live records 10, 12 and 15 for one patient give 10.
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM TBL_HISTORIA_BASICA WHERE PACIENTEID = @PACIENTEID AND ISDELETED = 0 ORDER BY HISTORIABASICAID;", parameters);

            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return Get(dataSet.Tables[0].Rows[0]);
            }

            // The blank record has Id 0 and only the patient id set, which is exactly what Save
            // checks: a nonzero PacienteId with Id 0 makes Save call Add before updating. Its
            // Antecedentes stay as the new object leaves them, and Add and SaveAntecedente both
            // create one when it is null.
            var historia = new HistoriaBasica { PacienteId = pacienteId };
            // The patient's stored drugs still appear on the blank record this way, and Save
            // writes them back along with it.
            historia.Drugs = GenericSingleton<DrugDataProvider>.GetInstance().GetByPacienteId(pacienteId);
            return historia;
        }

        /// <summary>
        /// Writes the whole record in one transaction: the UPDATE of TBL_HISTORIA_BASICA and
        /// SaveAntecedente share the connection and are committed together. The drugs are saved
        /// afterwards through DrugDataProvider, after this connection is released, so a failure
        /// while saving drugs leaves the historia and antecedente changes committed. Returns the
        /// same instance, now holding its generated ids when it was new.
        /// </summary>
        public override HistoriaBasica Save(HistoriaBasica historia)
        {
            // Id 0 marks a record not yet in the table, as produced by GetByPacienteId, or by
            // Get(int) when no row matches.
            if (historia.Id == 0)
            {
                // A record read for a patient without one is stored on its first save.
                if (historia.PacienteId == 0)
                {
                    // Without a patient there is nothing to attach the record to. The call returns
                    // at once and writes nothing, drugs included.
                    return historia;
                }
                // Add inserts the row and an empty antecedente and sets historia.Id and
                // historia.Antecedentes.Id; the UPDATE below then fills in every other column. For
                // example, a new record for patient 42 gets, say, id 17 from the generator. Add
                // inserts (17, 42), and the UPDATE runs with HISTORIABASICAID = 17.
                historia = Add(historia);
            }

            // Every column but the key is rewritten on each save, so a field the caller leaves
            // unset overwrites the stored value with an empty string or 0. PACIENTEID and
            // ISDELETED are included, which is how Remove's flag reaches the table.
            const string sql = @"UPDATE    TBL_HISTORIA_BASICA
                 SET        PACIENTEID              = @PACIENTEID,
                            ALERGIAS                = @ALERGIAS,
                            PATOLOGICOS             = @PATOLOGICOS,
                            NOPATOLOGICOS           = @NOPATOLOGICOS,
                            TIPODESANGREID          = @TIPODESANGREID,
                            TABAQUISMOID            = @TABAQUISMOID,
                            ALCOHOLISMOID           = @ALCOHOLISMOID,
                            CABEZA                  = @CABEZA,
                            HABITUSEXTERIOR         = @HABITUSEXTERIOR,
                            CUELLO                  = @CUELLO,
                            TORAX                   = @TORAX,
                            ABDOMEN                 = @ABDOMEN,
                            GENITALES               = @GENITALES,
                            EXTREMIDADES            = @EXTREMIDADES,
                            EXPLORACIONGINECOLOGICA = @EXPLORACIONGINECOLOGICA,
                            COLUMNAVERTEBRAL        = @COLUMNAVERTEBRAL,
                            EXPLORACIONNEUROLOGICA  = @EXPLORACIONNEUROLOGICA,
                            REPRODUCTOR             = @REPRODUCTOR,
                            HEMOLINFATICO           = @HEMOLINFATICO,
                            CARDIOVASCULAR          = @CARDIOVASCULAR,
                            SISTEMANERVIOSO         = @SISTEMANERVIOSO,
                            MAMAS                   = @MAMAS,
                            MUSCULOESQUELETICO      = @MUSCULOESQUELETICO,
                            URINARIO                = @URINARIO,
                            DIGESTIVO               = @DIGESTIVO,
                            ENDOCRINO               = @ENDOCRINO,
                            RESPIRATORIO            = @RESPIRATORIO,
                            PIELANEXOS              = @PIELANEXOS,
                            SISTEMASGENERALES       = @SISTEMASGENERALES,
                            NOTAS                   = @NOTAS,
                            EXCERCISE               = @EXCERCISE,
                            EXCERCISEMINUTESPERDAY  = @EXCERCISEMINUTESPERDAY,
                            SLEEPSATDAYTIME         = @SLEEPSATDAYTIME,
                            HOURSOFSLEEP            = @HOURSOFSLEEP,
                            MEALSPERDAY             = @MEALSPERDAY,
                            EATSBREAKFAST           = @EATSBREAKFAST,
                            COFFEE                  = @COFFEE,
                            COFFEECUPSPERDAY        = @COFFEECUPSPERDAY,
                            SOFTDRINKS              = @SOFTDRINKS,
                            DIET                    = @DIET,
                            DIETINFO                = @DIETINFO,
                            SMOKES                  = @SMOKES,
                            CIGARRETESADAY          = @CIGARRETESADAY,
                            EXSMOKER                = @EXSMOKER,
                            PASSIVESMOKER           = @PASSIVESMOKER,
                            AGESTARTEDTOSMOKE       = @AGESTARTEDTOSMOKE,
                            AGEQUITTOSMOKE          = @AGEQUITTOSMOKE,
                            DRINKSALCOHOL           = @DRINKSALCOHOL,
                            EXALCOHOLIC             = @EXALCOHOLIC,
                            AGESTARTEDTODRINK       = @AGESTARTEDTODRINK,
                            AGEQUITTODRINK          = @AGEQUITTODRINK,
                            BEERSPERDAY             = @BEERSPERDAY,
                            WINEPERDAY              = @WINEPERDAY,
                            LIQUORPERDAY            = @LIQUORPERDAY,
                            DRUGHABITS              = @DRUGHABITS,
                            EXDRUGADDICT            = @EXDRUGADDICT,
                            IVDRUGUSER              = @IVDRUGUSER,
                            AGESTARTEDDRUGS         = @AGESTARTEDDRUGS,
                            AGEQUITDRUGS            = @AGEQUITDRUGS,
                            PRACTICADEPORTE         = @PRACTICADEPORTE,
                            DEPORTEQUEPRACTICA      = @DEPORTEQUEPRACTICA,
                            FRECUENCIADEPORTE       = @FRECUENCIADEPORTE,
                            AUTONOMIADETRABAJO      = @AUTONOMIADETRABAJO,
                            TURNOSTRABAJO           = @TURNOSTRABAJO,
                            ACTIVIDADESDIALIBRE     = @ACTIVIDADESDIALIBRE,
                            SITUACIONESPERSONALES   = @SITUACIONESPERSONALES,
                            OJOS                    = @OJOS,
                            ORL                     = @ORL,
                            ISDELETED               = @ISDELETED
                WHERE       HISTORIABASICAID        = @HISTORIABASICAID;";

            var cvSecurity = new CvSecurity();
            // Every connection opened in this class targets CvSecurity.Database.MiConsultorio. The
            // transaction started here is handed to SaveAntecedente, so both tables' changes are
            // committed by the one Commit below.
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();

            try
            {
                var command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };
                command.Parameters.AddWithValue("@PACIENTEID", historia.PacienteId);
                // Null text fields are sent as empty strings, so the text columns of this row are
                // never written as NULL. Because Get(DataRow) also reads NULL text as an empty
                // string, a stored NULL comes back as an empty string after one round trip.
                command.Parameters.AddWithValue("@ALERGIAS", historia.Alergias ?? string.Empty);
                command.Parameters.AddWithValue("@PATOLOGICOS", historia.Patologicos ?? string.Empty);
                command.Parameters.AddWithValue("@NOPATOLOGICOS", historia.NoPatologicos ?? string.Empty);
                // The three id fields are plain ints, so 0 is written as 0, not NULL. That is the
                // same value ToInt reads back for a NULL.
                command.Parameters.AddWithValue("@TIPODESANGREID", historia.TipoDeSangreId);
                command.Parameters.AddWithValue("@TABAQUISMOID", historia.TabaquismoId);
                command.Parameters.AddWithValue("@ALCOHOLISMOID", historia.AlcoholismoId);
                command.Parameters.AddWithValue("@CABEZA", historia.Cabeza ?? string.Empty);
                command.Parameters.AddWithValue("@HABITUSEXTERIOR", historia.HabitusExterior ?? string.Empty);
                command.Parameters.AddWithValue("@CUELLO", historia.Cuello ?? string.Empty);
                command.Parameters.AddWithValue("@TORAX", historia.Torax ?? string.Empty);
                command.Parameters.AddWithValue("@ABDOMEN", historia.Abdomen ?? string.Empty);
                command.Parameters.AddWithValue("@GENITALES", historia.Genitales ?? string.Empty);
                command.Parameters.AddWithValue("@EXTREMIDADES", historia.Extremidades ?? string.Empty);
                command.Parameters.AddWithValue("@EXPLORACIONGINECOLOGICA", historia.ExploracionGinecologica ?? string.Empty);
                command.Parameters.AddWithValue("@COLUMNAVERTEBRAL", historia.ColumnaVertebral ?? string.Empty);
                command.Parameters.AddWithValue("@EXPLORACIONNEUROLOGICA", historia.ExploracionNeurologica ?? string.Empty);
                command.Parameters.AddWithValue("@REPRODUCTOR", historia.Reproductor ?? string.Empty);
                command.Parameters.AddWithValue("@HEMOLINFATICO", historia.Hemolinfatico ?? string.Empty);
                command.Parameters.AddWithValue("@CARDIOVASCULAR", historia.Cardiovascular ?? string.Empty);
                command.Parameters.AddWithValue("@SISTEMANERVIOSO", historia.SistemaNervioso ?? string.Empty);
                command.Parameters.AddWithValue("@MAMAS", historia.Mamas ?? string.Empty);
                command.Parameters.AddWithValue("@MUSCULOESQUELETICO", historia.MusculoEsqueletico ?? string.Empty);
                command.Parameters.AddWithValue("@URINARIO", historia.Urinario ?? string.Empty);
                command.Parameters.AddWithValue("@DIGESTIVO", historia.Digestivo ?? string.Empty);
                command.Parameters.AddWithValue("@ENDOCRINO", historia.Endocrino ?? string.Empty);
                command.Parameters.AddWithValue("@RESPIRATORIO", historia.Respiratorio ?? string.Empty);
                command.Parameters.AddWithValue("@PIELANEXOS", historia.PielAnexos ?? string.Empty);
                command.Parameters.AddWithValue("@SISTEMASGENERALES", historia.SistemasGenerales ?? string.Empty);
                command.Parameters.AddWithValue("@NOTAS", historia.Notas ?? string.Empty);
                // On reading, ToBool turns any nonzero stored number back into true, so these
                // flags round-trip as long as false is written as 0.
                command.Parameters.AddWithValue("@EXCERCISE", SqlQueryBoolToInt(historia.Excercise));
                command.Parameters.AddWithValue("@EXCERCISEMINUTESPERDAY", historia.ExcerciseMinutesPerDay);
                command.Parameters.AddWithValue("@SLEEPSATDAYTIME", SqlQueryBoolToInt(historia.SleepsAtDayTime));
                command.Parameters.AddWithValue("@HOURSOFSLEEP", historia.HoursOfSleep);
                command.Parameters.AddWithValue("@MEALSPERDAY", historia.MealsPerDay);
                command.Parameters.AddWithValue("@EATSBREAKFAST", SqlQueryBoolToInt(historia.EatsBreakfast));
                command.Parameters.AddWithValue("@COFFEE", SqlQueryBoolToInt(historia.Coffee));
                command.Parameters.AddWithValue("@COFFEECUPSPERDAY", historia.CoffeeCupsPerDay);
                command.Parameters.AddWithValue("@SOFTDRINKS", SqlQueryBoolToInt(historia.SoftDrinks));
                command.Parameters.AddWithValue("@DIET", SqlQueryBoolToInt(historia.Diet));
                command.Parameters.AddWithValue("@DIETINFO", historia.DietInfo ?? string.Empty);
                command.Parameters.AddWithValue("@SMOKES", SqlQueryBoolToInt(historia.Smokes));
                command.Parameters.AddWithValue("@CIGARRETESADAY", historia.CigarretesADay);
                command.Parameters.AddWithValue("@EXSMOKER", SqlQueryBoolToInt(historia.ExSmoker));
                command.Parameters.AddWithValue("@PASSIVESMOKER", SqlQueryBoolToInt(historia.PassiveSmoker));
                command.Parameters.AddWithValue("@AGESTARTEDTOSMOKE", historia.AgeStartedToSmoke);
                command.Parameters.AddWithValue("@AGEQUITTOSMOKE", historia.AgeQuitToSmoke);
                command.Parameters.AddWithValue("@DRINKSALCOHOL", SqlQueryBoolToInt(historia.DrinksAlcohol));
                command.Parameters.AddWithValue("@EXALCOHOLIC", SqlQueryBoolToInt(historia.ExAlcoholic));
                command.Parameters.AddWithValue("@AGESTARTEDTODRINK", historia.AgeStartedToDrink);
                command.Parameters.AddWithValue("@AGEQUITTODRINK", historia.AgeQuitToDrink);
                command.Parameters.AddWithValue("@BEERSPERDAY", historia.BeersPerDay);
                command.Parameters.AddWithValue("@WINEPERDAY", historia.WinePerday);
                command.Parameters.AddWithValue("@LIQUORPERDAY", historia.LiquorPerDay);
                command.Parameters.AddWithValue("@DRUGHABITS", SqlQueryBoolToInt(historia.DrugHabits));
                command.Parameters.AddWithValue("@EXDRUGADDICT", SqlQueryBoolToInt(historia.ExDrugAddict));
                command.Parameters.AddWithValue("@IVDRUGUSER", SqlQueryBoolToInt(historia.IvDrugUser));
                command.Parameters.AddWithValue("@AGESTARTEDDRUGS", historia.AgeStartedDrugs);
                command.Parameters.AddWithValue("@AGEQUITDRUGS", historia.AgeQuitDrugs);
                command.Parameters.AddWithValue("@PRACTICADEPORTE", SqlQueryBoolToInt(historia.PracticaDeporte));
                command.Parameters.AddWithValue("@DEPORTEQUEPRACTICA", historia.DeporteQuePractica ?? string.Empty);
                command.Parameters.AddWithValue("@FRECUENCIADEPORTE", historia.FrecuenciaDeporte ?? string.Empty);
                command.Parameters.AddWithValue("@AUTONOMIADETRABAJO", SqlQueryBoolToInt(historia.AutonomiaDeTrabajo));
                command.Parameters.AddWithValue("@TURNOSTRABAJO", historia.TurnosTrabajo ?? string.Empty);
                command.Parameters.AddWithValue("@ACTIVIDADESDIALIBRE", historia.ActividadesDiaLibre ?? string.Empty);
                command.Parameters.AddWithValue("@SITUACIONESPERSONALES", historia.SituacionesPersonales ?? string.Empty);
                command.Parameters.AddWithValue("@OJOS", historia.Ojos ?? string.Empty);
                command.Parameters.AddWithValue("@ORL", historia.Orl ?? string.Empty);
                // ISDELETED comes from the object. Saving a record read through these Get methods
                // therefore keeps it at 0, and Remove's value of 1 is what hides it.
                command.Parameters.AddWithValue("@ISDELETED", historia.IsDeleted);
                command.Parameters.AddWithValue("@HISTORIABASICAID", historia.Id);
                command.ExecuteNonQuery();

                // The antecedente is written after the historia row, on the same connection and
                // transaction.
                SaveAntecedente(historia, cvSecurity.Connection, transaction);

                transaction.Commit();
                transaction.Dispose();
            }
            finally
            {
                // Runs whether or not the commit was reached, so the connection is released even
                // when a statement throws. The exception then continues to the caller.
                cvSecurity.Disconnect();
            }

            // save the patient's drugs
            foreach (var drug in historia.Drugs)
            {
                // Each drug is stamped with the record's patient before saving, so drugs added to
                // the list without a patient id are tied to this patient. Drugs is enumerated
                // directly, so it must not be null at this point.
                drug.PacienteId = historia.PacienteId;
                // New drugs (Id 0) are inserted through Add first. Save is then called on every
                // drug, new or not, so a new one is both added and saved in the same pass.
                if (drug.Id == 0)
                {
                    GenericSingleton<DrugDataProvider>.GetInstance().Add(drug);
                }
                GenericSingleton<DrugDataProvider>.GetInstance().Save(drug);
            }

            return historia;
        }

        /// <summary>
        /// Soft delete: it sets the flag to 1 and runs a full Save, so any other unsaved changes on
        /// the object are written too. After this the record no longer matches any of the reads
        /// here, all of which filter on ISDELETED = 0.
        /// </summary>
        public override void Remove(HistoriaBasica historia)
        {
            historia.IsDeleted = 1;
            Save(historia);
        }

        /// <summary>
        /// Inserts the historia basica row and an empty antecedente row for it. Only the ids and
        /// the patient are written here; Save writes the rest.
        /// </summary>
        public override HistoriaBasica Add(HistoriaBasica historia)
        {
            // Add connects on its own. Save calls Add before opening its own connection, so the
            // two connections never overlap.
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            // GEN_ID(generator, 1) advances the Firebird generator and returns the new value.
            // Because rdb$database is Firebird's one-row system table, the select yields exactly
            // one value. Generator increments are not undone by a rollback, so an insert that
            // fails after this leaves a gap in the ids.
            var command = new FbCommand("SELECT GEN_ID(TBL_HISTORIA_BASICA_ID_GEN,1) AS ID FROM rdb$database; ", cvSecurity.Connection)
            {
                CommandType = CommandType.Text
            };

            try
            {
                var reader = command.ExecuteReader();
                // If the reader returns no row, nothing is inserted and the object comes back with
                // its Id unchanged, which is 0 when called from Save.
                if (reader.Read())
                {
                    var id = Convert.ToInt32(reader["ID"]);
                    // The reader is closed before the transaction and insert run on the same
                    // connection.
                    reader.Close();

                    // The historia row and its antecedente row are inserted in one transaction and
                    // committed together by the single Commit below.
                    var transaction = cvSecurity.Connection.BeginTransaction();
                    // Only the key and PACIENTEID are given here. Every other column takes
                    // whatever the table supplies for an insert that omits it, until Save's UPDATE
                    // overwrites it.
                    command = new FbCommand("INSERT INTO TBL_HISTORIA_BASICA (HISTORIABASICAID, PACIENTEID) VALUES (@HISTORIABASICAID, @PACIENTEID);", cvSecurity.Connection, transaction)
                    {
                        CommandType = CommandType.Text
                    };
                    command.Parameters.AddWithValue("@HISTORIABASICAID", id);
                    command.Parameters.AddWithValue("@PACIENTEID", historia.PacienteId);
                    command.ExecuteNonQuery();

                    // The id is set on the object before AddAntecedente runs, because
                    // AddAntecedente reads historia.Id for the antecedente's HISTORIABASICAID.
                    historia.Id = id;
                    if (historia.Antecedentes == null)
                    {
                        historia.Antecedentes = new Antecedente();
                    }
                    // Resetting the antecedente id means a fresh antecedente row is inserted for
                    // the new record, even if the object arrived carrying an id from another
                    // record. SaveAntecedente then sees a nonzero id and updates that fresh row
                    // instead of inserting again. For example, an object holding antecedente 30
                    // gets a new row, say 31, linked to the new historia.
                    historia.Antecedentes.Id = 0;
                    AddAntecedente(historia, cvSecurity.Connection, transaction);

                    transaction.Commit();
                    transaction.Dispose();
                }
            }
            finally
            {
                cvSecurity.Disconnect();
            }

            return historia;
        }

        /// <summary>
        /// Gives every historia basica that has no antecedente row an empty one.
        /// </summary>
        public void InsertMissingAntecedenes()
        {
            // The generator call sits in the SELECT list, so it is evaluated for each selected row
            // and every inserted antecedente gets its own id. Only live historias are considered,
            // and a historia whose antecedente rows are all flagged deleted counts as missing. For
            // example, live historias 5 and 6 where only 5 has a live antecedente insert one row,
            // for 6; running it again inserts nothing.
            const string sql = @"INSERT INTO TBL_ANTECEDENTE (ANTECEDENTEID, HISTORIABASICAID)
                SELECT      GEN_ID(TBL_ANTECEDENTE_ID_GEN,1), h.HISTORIABASICAID
                FROM        TBL_HISTORIA_BASICA h
                WHERE       h.ISDELETED = 0
                            AND NOT EXISTS (SELECT 1 FROM TBL_ANTECEDENTE a
                                            WHERE a.HISTORIABASICAID = h.HISTORIABASICAID AND a.ISDELETED = 0);";

            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Leaves one historia basica per patient, the oldest, and marks the others deleted.
        /// </summary>
        public void DeleteDuplicates()
        {
            // A record is flagged when a live record of the same patient with a smaller id exists,
            // so only the smallest id per patient survives. For example, patient 42 with live
            // records 10, 12 and 15 has 12 and 15 flagged and keeps 10. Antecedente rows of the
            // flagged records are left as they are, and a second run changes nothing.
            const string sql = @"UPDATE    TBL_HISTORIA_BASICA h
                SET         ISDELETED = 1
                WHERE       h.ISDELETED = 0
                            AND EXISTS (SELECT 1 FROM TBL_HISTORIA_BASICA o
                                        WHERE o.PACIENTEID = h.PACIENTEID
                                              AND o.ISDELETED = 0
                                              AND o.HISTORIABASICAID < h.HISTORIABASICAID);";

            ExecuteNonQuery(sql);
        }

        #region Antecedentes

        /// <summary>
        /// Returns the first live antecedente for a historia, by lowest ANTECEDENTEID. When none
        /// exists it returns a blank one with Id 0 and only HistoriaBasicaId set, and
        /// SaveAntecedente inserts a row for that blank one on the next save.
        /// </summary>
        private Antecedente GetAntecedente(int historiaBasicaId)
        {
            var parameters = new List<FbParameter> { new FbParameter("@HISTORIABASICAID", historiaBasicaId) };
            var dataSet = GetDataSet("SELECT FIRST 1 * FROM TBL_ANTECEDENTE WHERE HISTORIABASICAID = @HISTORIABASICAID AND ISDELETED = 0 ORDER BY ANTECEDENTEID;", parameters);

            var antecedente = new Antecedente { HistoriaBasicaId = historiaBasicaId };
            if (dataSet.Tables[0].Rows.Count == 0)
            {
                return antecedente;
            }

            var row = dataSet.Tables[0].Rows[0];
            // Unboxed directly, so ANTECEDENTEID must be a non-null 32-bit integer.
            antecedente.Id = (int)row["ANTECEDENTEID"];

            // Same fallback as for the historia row: a NULL or unconvertible creation date becomes
            // Functions.DefaultDate.
            try
            {
                antecedente.FechaDeCreacion = Convert.ToDateTime(row["FECHADECREACION"]);
            }
            catch
            {
                antecedente.FechaDeCreacion = DateTime.Parse(Functions.DefaultDate);
            }

            if (!Convert.IsDBNull(row["ISDELETED"]))
            {
                antecedente.IsDeleted = (short)row["ISDELETED"];
            }

            // The section objects are taken from the Antecedente and filled in place. They must
            // already be non-null on a new Antecedente, because nothing here creates them.
            var perinatales = antecedente.Perinatales;
            // Nacimiento keeps NULL as null instead of an empty string, unlike the other text
            // columns. SaveAntecedente writes a null back as DBNull, so a missing value
            // round-trips as NULL.
            perinatales.Nacimiento = Convert.IsDBNull(row["NACIMIENTO"]) ? null : row["NACIMIENTO"].ToString();
            // Counts, measurements and dates in the antecedente use nullable helpers, so an empty
            // field stays null and is written back as NULL while a stored 0 stays 0. This differs
            // from the historia row, where ToInt turns NULL into 0. For example, APGAR NULL reads
            // as null and saves as NULL; APGAR 0 reads and saves as 0.
            perinatales.NoGestacion = ToNullableInt(row["NOGESTACION"]);
            perinatales.EdadGestacional = ToNullableInt(row["EDADGESTACIONAL"]);
            // Plain ToString turns a NULL into an empty string, which SaveAntecedente then writes
            // back as an empty string rather than NULL.
            perinatales.UbicacionParto = row["UBICACIONPARTO"].ToString();
            perinatales.PesoAlNacer = ToNullableDecimal(row["PESOALNACER"]);
            perinatales.TallaAlNacer = ToNullableDecimal(row["TALLAALNACER"]);
            perinatales.PerimetroCefalico = ToNullableDecimal(row["PERIMETROCEFALICO"]);
            perinatales.PerimetroToracico = ToNullableDecimal(row["PERIMETROTORACICO"]);
            perinatales.PerimetroAbdominal = ToNullableDecimal(row["PERIMETROABDOMINAL"]);
            perinatales.Apgar = ToNullableInt(row["APGAR"]);
            perinatales.SilvermanAnderson = ToNullableInt(row["SILVERMANANDERSON"]);
            perinatales.Ballard = ToNullableInt(row["BALLARD"]);
            perinatales.Capurro = ToNullableInt(row["CAPURRO"]);
            perinatales.Complicaciones = row["COMPLICACIONES"].ToString();
            // ToBool reads NULL as false, and the flag is written back as 0 on the next save.
            perinatales.Anestesia = ToBool(row["ANESTESIA"]);
            perinatales.RazonAnestesia = row["RAZONANESTESIA"].ToString();
            // HORANACIMIENTO is read as a full DateTime?, and Convert.ToDateTime throws if a
            // non-null stored value cannot convert.
            perinatales.HoraNacimiento = ToNullableDateTime(row["HORANACIMIENTO"]);
            perinatales.ApneaNeonatal = ToBool(row["APNEANEONATAL"]);
            perinatales.Convulsiones = ToBool(row["CONVULSIONES"]);
            perinatales.Ictericia = ToBool(row["ICTERICIA"]);
            perinatales.Cianosis = ToBool(row["CIANOSIS"]);
            perinatales.Hemorragias = ToBool(row["HEMORRAGIAS"]);
            perinatales.Observaciones = row["PERINATALOBSERVACIONES"].ToString();

            var ginecologicos = antecedente.Ginecologicos;
            ginecologicos.Menarca = ToNullableInt(row["MENARCA"]);
            ginecologicos.Menopausia = ToNullableInt(row["MENOPAUSIA"]);
            ginecologicos.FormulaMenstrual = row["FORMULAMENSTRUAL"].ToString();
            ginecologicos.FUM = ToNullableDateTime(row["FUM"]);
            ginecologicos.FUC = ToNullableDateTime(row["FUC"]);
            ginecologicos.AlteracionDeFrecuencia = row["ALTERACIONDEFRECUENCIA"].ToString();
            ginecologicos.AlteracionDeDuracion = row["ALTERACIONDEDURACION"].ToString();
            ginecologicos.AlteracionDeCantidad = row["ALTERACIONDECANTIDAD"].ToString();
            ginecologicos.EdadInicioVidaSexual = ToNullableInt(row["EDADINICIOVIDASEXUAL"]);
            ginecologicos.NoDeParejas = ToNullableInt(row["NODEPAREJAS"]);
            ginecologicos.Vaginitis = ToBool(row["VAGINITIS"]);
            ginecologicos.Anticoncepcion = row["ANTICONCEPCION"].ToString();
            ginecologicos.AnticoncepcionInicio = ToNullableDateTime(row["ANTICONCEPCIONINICIO"]);
            ginecologicos.AnticoncepcionSuspension = ToNullableDateTime(row["ANTICONCEPCIONSUSPENSION"]);
            ginecologicos.Observaciones = row["GINECOLOGICOOBSERVACIONES"].ToString();

            var obstetricos = antecedente.Obstetricos;
            obstetricos.FPP = ToNullableDateTime(row["FPP"]);
            obstetricos.Gestaciones = ToNullableInt(row["GESTACIONES"]);
            obstetricos.Abortos = ToNullableInt(row["ABORTOS"]);
            obstetricos.Partos = ToNullableInt(row["PARTOS"]);
            obstetricos.Cesarias = ToNullableInt(row["CESARIAS"]);
            obstetricos.NacidosVivos = ToNullableInt(row["NACIDOSVIVOS"]);
            obstetricos.NacidosMuertos = ToNullableInt(row["NACIDOSMUERTOS"]);
            obstetricos.Viven = ToNullableInt(row["VIVEN"]);
            obstetricos.Muertos1raSemana = ToNullableInt(row["MUERTOS1RASEMANA"]);
            obstetricos.MuertosDespues1raSemana = ToNullableInt(row["MUERTOSDESPUES1RASEMANA"]);
            obstetricos.Intergenesia = ToBool(row["INTERGENESIA"]);
            obstetricos.PartoPrematuro = ToBool(row["PARTOPREMATURO"]);
            obstetricos.Malformaciones = ToBool(row["MALFORMACIONES"]);
            obstetricos.Isoinmunizacion = ToBool(row["ISOINMUNIZACION"]);
            obstetricos.AtencionPrenatal = ToBool(row["ATENCIONPRENATAL"]);
            obstetricos.NoConsultasPrenatales = ToNullableInt(row["NOCONSULTASPRENATALES"]);
            obstetricos.MedicacionGestacional = row["MEDICACIONGESTACIONAL"].ToString();
            obstetricos.ExamenesComplementarios = row["EXAMENESCOMPLEMENTARIOS"].ToString();
            obstetricos.Observaciones = row["OBSTETRICOOBSERVACIONES"].ToString();

            // This row holds only the heredo-familiar observations; the diseases come from
            // TBL_HEREDO_FAMILIAR below.
            antecedente.HeredoFamiliar.Observaciones = row["HEREDOFAMILIAROBSERVACIONES"].ToString();

            // ETS list
            parameters = new List<FbParameter> { new FbParameter("@ANTECEDENTEID", antecedente.Id) };
            // ORDER BY PKID returns the entries in insertion order, because SaveAntecedente
            // inserts them in list order with ids drawn one by one from the generator. Flagged
            // rows are skipped here, although SaveAntecedente removes rows with DELETE rather than
            // flagging them.
            dataSet = GetDataSet("SELECT ETS FROM TBL_ANTECEDENTE_ETS WHERE ANTECEDENTEID = @ANTECEDENTEID AND ISDELETED = 0 ORDER BY PKID;", parameters);
            foreach (DataRow etsRow in dataSet.Tables[0].Rows)
            {
                // Entries are appended, so the ETS list must start empty on the new Antecedente or
                // the stored items would appear twice.
                ginecologicos.ETS.Add(etsRow["ETS"].ToString());
            }

            // Enfermedades heredo familiares
            parameters = new List<FbParameter> { new FbParameter("@ANTECEDENTEID", antecedente.Id) };
            // Same pattern as the ETS list: diseases come back in insertion order, each rebuilt
            // from its two text columns, with NULL read as an empty string.
            dataSet = GetDataSet("SELECT ENFERMEDAD, FAMILIAR FROM TBL_HEREDO_FAMILIAR WHERE ANTECEDENTEID = @ANTECEDENTEID AND ISDELETED = 0 ORDER BY PKID;", parameters);
            foreach (DataRow enfermedadRow in dataSet.Tables[0].Rows)
            {
                antecedente.HeredoFamiliar.Enfermedades.Add(new EnfermedadHeredoFamiliar
                {
                    Enfermedad = enfermedadRow["ENFERMEDAD"].ToString(),
                    Familiar = enfermedadRow["FAMILIAR"].ToString()
                });
            }

            return antecedente;
        }

        /// <summary>
        /// Inserts an empty TBL_ANTECEDENTE row for historia.Id inside the caller's transaction and
        /// stores the new id on historia.Antecedentes. The caller must have set historia.Id and a
        /// non-null Antecedentes first; Add and SaveAntecedente both do so before calling.
        /// </summary>
        private static void AddAntecedente(HistoriaBasica historia, FbConnection connection, FbTransaction transaction)
        {
            // The id is drawn on the caller's connection and transaction. ExecuteScalar returns
            // the first column of the single row from rdb$database, and the generator advance is
            // not undone if the transaction later rolls back.
            var idCommand = new FbCommand("SELECT GEN_ID(TBL_ANTECEDENTE_ID_GEN,1) AS ID FROM rdb$database; ", connection, transaction)
            {
                CommandType = CommandType.Text
            };
            var id = Convert.ToInt32(idCommand.ExecuteScalar());

            var command = new FbCommand("INSERT INTO TBL_ANTECEDENTE (ANTECEDENTEID, HISTORIABASICAID) VALUES (@ANTECEDENTEID, @HISTORIABASICAID);", connection, transaction)
            {
                CommandType = CommandType.Text
            };
            command.Parameters.AddWithValue("@ANTECEDENTEID", id);
            command.Parameters.AddWithValue("@HISTORIABASICAID", historia.Id);
            command.ExecuteNonQuery();

            // The object's ids are updated only after the insert succeeds. A failing insert
            // therefore leaves Antecedentes.Id at 0, and a later call to SaveAntecedente inserts
            // again.
            historia.Antecedentes.Id = id;
            historia.Antecedentes.HistoriaBasicaId = historia.Id;
        }

        /// <summary>
        /// Writes the antecedente sections and replaces its ETS and heredo-familiar lists, inside
        /// the caller's transaction. The antecedente row is added first when it has none.
        /// </summary>
        private static void SaveAntecedente(HistoriaBasica historia, FbConnection connection, FbTransaction transaction)
        {
            // A null Antecedentes is replaced by an empty one so that the UPDATE below has
            // sections to read.
            if (historia.Antecedentes == null)
            {
                historia.Antecedentes = new Antecedente();
            }
            var antecedente = historia.Antecedentes;
            // Id 0 arises when GetAntecedente found no live row. On the Save path after Add the id
            // is already set, so no second row is inserted. For example, historia 17 read with no
            // antecedente has Antecedentes.Id 0; this inserts one, say 31, and the UPDATE below
            // targets 31.
            if (antecedente.Id == 0)
            {
                AddAntecedente(historia, connection, transaction);
            }

            // All antecedente columns are rewritten. HISTORIABASICAID is set from historia.Id, so
            // the row stays linked to the record being saved.
            const string sql = @"UPDATE    TBL_ANTECEDENTE
                 SET        HISTORIABASICAID            = @HISTORIABASICAID,
                            NACIMIENTO                  = @NACIMIENTO,
                            NOGESTACION                 = @NOGESTACION,
                            EDADGESTACIONAL             = @EDADGESTACIONAL,
                            UBICACIONPARTO              = @UBICACIONPARTO,
                            PESOALNACER                 = @PESOALNACER,
                            TALLAALNACER                = @TALLAALNACER,
                            PERIMETROCEFALICO           = @PERIMETROCEFALICO,
                            PERIMETROTORACICO           = @PERIMETROTORACICO,
                            PERIMETROABDOMINAL          = @PERIMETROABDOMINAL,
                            APGAR                       = @APGAR,
                            SILVERMANANDERSON           = @SILVERMANANDERSON,
                            BALLARD                     = @BALLARD,
                            CAPURRO                     = @CAPURRO,
                            COMPLICACIONES              = @COMPLICACIONES,
                            ANESTESIA                   = @ANESTESIA,
                            RAZONANESTESIA              = @RAZONANESTESIA,
                            HORANACIMIENTO              = @HORANACIMIENTO,
                            APNEANEONATAL               = @APNEANEONATAL,
                            CONVULSIONES                = @CONVULSIONES,
                            ICTERICIA                   = @ICTERICIA,
                            CIANOSIS                    = @CIANOSIS,
                            HEMORRAGIAS                 = @HEMORRAGIAS,
                            PERINATALOBSERVACIONES      = @PERINATALOBSERVACIONES,
                            MENARCA                     = @MENARCA,
                            MENOPAUSIA                  = @MENOPAUSIA,
                            FORMULAMENSTRUAL            = @FORMULAMENSTRUAL,
                            FUM                         = @FUM,
                            FUC                         = @FUC,
                            ALTERACIONDEFRECUENCIA      = @ALTERACIONDEFRECUENCIA,
                            ALTERACIONDEDURACION        = @ALTERACIONDEDURACION,
                            ALTERACIONDECANTIDAD        = @ALTERACIONDECANTIDAD,
                            EDADINICIOVIDASEXUAL        = @EDADINICIOVIDASEXUAL,
                            NODEPAREJAS                 = @NODEPAREJAS,
                            VAGINITIS                   = @VAGINITIS,
                            ANTICONCEPCION              = @ANTICONCEPCION,
                            ANTICONCEPCIONINICIO        = @ANTICONCEPCIONINICIO,
                            ANTICONCEPCIONSUSPENSION    = @ANTICONCEPCIONSUSPENSION,
                            GINECOLOGICOOBSERVACIONES   = @GINECOLOGICOOBSERVACIONES,
                            FPP                         = @FPP,
                            GESTACIONES                 = @GESTACIONES,
                            ABORTOS                     = @ABORTOS,
                            PARTOS                      = @PARTOS,
                            CESARIAS                    = @CESARIAS,
                            NACIDOSVIVOS                = @NACIDOSVIVOS,
                            NACIDOSMUERTOS              = @NACIDOSMUERTOS,
                            VIVEN                       = @VIVEN,
                            MUERTOS1RASEMANA            = @MUERTOS1RASEMANA,
                            MUERTOSDESPUES1RASEMANA     = @MUERTOSDESPUES1RASEMANA,
                            INTERGENESIA                = @INTERGENESIA,
                            PARTOPREMATURO              = @PARTOPREMATURO,
                            MALFORMACIONES              = @MALFORMACIONES,
                            ISOINMUNIZACION             = @ISOINMUNIZACION,
                            ATENCIONPRENATAL            = @ATENCIONPRENATAL,
                            NOCONSULTASPRENATALES       = @NOCONSULTASPRENATALES,
                            MEDICACIONGESTACIONAL       = @MEDICACIONGESTACIONAL,
                            EXAMENESCOMPLEMENTARIOS     = @EXAMENESCOMPLEMENTARIOS,
                            OBSTETRICOOBSERVACIONES     = @OBSTETRICOOBSERVACIONES,
                            HEREDOFAMILIAROBSERVACIONES = @HEREDOFAMILIAROBSERVACIONES,
                            ISDELETED                   = @ISDELETED
                WHERE       ANTECEDENTEID               = @ANTECEDENTEID;";

            // Locals for the three sections; the parameters are added from them in the same order
            // as the SET list.
            var perinatales = antecedente.Perinatales;
            var ginecologicos = antecedente.Ginecologicos;
            var obstetricos = antecedente.Obstetricos;

            var command = new FbCommand(sql, connection, transaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@HISTORIABASICAID", historia.Id);
            // The cast to object lets ?? choose between a string and DBNull.Value, which otherwise
            // have no common type. A null Nacimiento thus reaches the column as NULL, not as an
            // empty string.
            command.Parameters.AddWithValue("@NACIMIENTO", (object)perinatales.Nacimiento ?? DBNull.Value);
            // ToDbValue sends an empty nullable as DBNull.Value, so the column receives NULL.
            command.Parameters.AddWithValue("@NOGESTACION", ToDbValue(perinatales.NoGestacion));
            command.Parameters.AddWithValue("@EDADGESTACIONAL", ToDbValue(perinatales.EdadGestacional));
            command.Parameters.AddWithValue("@UBICACIONPARTO", perinatales.UbicacionParto ?? string.Empty);
            command.Parameters.AddWithValue("@PESOALNACER", ToDbValue(perinatales.PesoAlNacer));
            command.Parameters.AddWithValue("@TALLAALNACER", ToDbValue(perinatales.TallaAlNacer));
            command.Parameters.AddWithValue("@PERIMETROCEFALICO", ToDbValue(perinatales.PerimetroCefalico));
            command.Parameters.AddWithValue("@PERIMETROTORACICO", ToDbValue(perinatales.PerimetroToracico));
            command.Parameters.AddWithValue("@PERIMETROABDOMINAL", ToDbValue(perinatales.PerimetroAbdominal));
            command.Parameters.AddWithValue("@APGAR", ToDbValue(perinatales.Apgar));
            command.Parameters.AddWithValue("@SILVERMANANDERSON", ToDbValue(perinatales.SilvermanAnderson));
            command.Parameters.AddWithValue("@BALLARD", ToDbValue(perinatales.Ballard));
            command.Parameters.AddWithValue("@CAPURRO", ToDbValue(perinatales.Capurro));
            command.Parameters.AddWithValue("@COMPLICACIONES", perinatales.Complicaciones ?? string.Empty);
            // Antecedente flags are sent inline as 1 or 0, so an unset flag is stored as 0 and
            // never as NULL.
            command.Parameters.AddWithValue("@ANESTESIA", perinatales.Anestesia ? 1 : 0);
            command.Parameters.AddWithValue("@RAZONANESTESIA", perinatales.RazonAnestesia ?? string.Empty);
            command.Parameters.AddWithValue("@HORANACIMIENTO", ToDbValue(perinatales.HoraNacimiento));
            command.Parameters.AddWithValue("@APNEANEONATAL", perinatales.ApneaNeonatal ? 1 : 0);
            command.Parameters.AddWithValue("@CONVULSIONES", perinatales.Convulsiones ? 1 : 0);
            command.Parameters.AddWithValue("@ICTERICIA", perinatales.Ictericia ? 1 : 0);
            command.Parameters.AddWithValue("@CIANOSIS", perinatales.Cianosis ? 1 : 0);
            command.Parameters.AddWithValue("@HEMORRAGIAS", perinatales.Hemorragias ? 1 : 0);
            command.Parameters.AddWithValue("@PERINATALOBSERVACIONES", perinatales.Observaciones ?? string.Empty);
            command.Parameters.AddWithValue("@MENARCA", ToDbValue(ginecologicos.Menarca));
            command.Parameters.AddWithValue("@MENOPAUSIA", ToDbValue(ginecologicos.Menopausia));
            command.Parameters.AddWithValue("@FORMULAMENSTRUAL", ginecologicos.FormulaMenstrual ?? string.Empty);
            command.Parameters.AddWithValue("@FUM", ToDbValue(ginecologicos.FUM));
            command.Parameters.AddWithValue("@FUC", ToDbValue(ginecologicos.FUC));
            command.Parameters.AddWithValue("@ALTERACIONDEFRECUENCIA", ginecologicos.AlteracionDeFrecuencia ?? string.Empty);
            command.Parameters.AddWithValue("@ALTERACIONDEDURACION", ginecologicos.AlteracionDeDuracion ?? string.Empty);
            command.Parameters.AddWithValue("@ALTERACIONDECANTIDAD", ginecologicos.AlteracionDeCantidad ?? string.Empty);
            command.Parameters.AddWithValue("@EDADINICIOVIDASEXUAL", ToDbValue(ginecologicos.EdadInicioVidaSexual));
            command.Parameters.AddWithValue("@NODEPAREJAS", ToDbValue(ginecologicos.NoDeParejas));
            command.Parameters.AddWithValue("@VAGINITIS", ginecologicos.Vaginitis ? 1 : 0);
            command.Parameters.AddWithValue("@ANTICONCEPCION", ginecologicos.Anticoncepcion ?? string.Empty);
            command.Parameters.AddWithValue("@ANTICONCEPCIONINICIO", ToDbValue(ginecologicos.AnticoncepcionInicio));
            command.Parameters.AddWithValue("@ANTICONCEPCIONSUSPENSION", ToDbValue(ginecologicos.AnticoncepcionSuspension));
            command.Parameters.AddWithValue("@GINECOLOGICOOBSERVACIONES", ginecologicos.Observaciones ?? string.Empty);
            command.Parameters.AddWithValue("@FPP", ToDbValue(obstetricos.FPP));
            command.Parameters.AddWithValue("@GESTACIONES", ToDbValue(obstetricos.Gestaciones));
            command.Parameters.AddWithValue("@ABORTOS", ToDbValue(obstetricos.Abortos));
            command.Parameters.AddWithValue("@PARTOS", ToDbValue(obstetricos.Partos));
            command.Parameters.AddWithValue("@CESARIAS", ToDbValue(obstetricos.Cesarias));
            command.Parameters.AddWithValue("@NACIDOSVIVOS", ToDbValue(obstetricos.NacidosVivos));
            command.Parameters.AddWithValue("@NACIDOSMUERTOS", ToDbValue(obstetricos.NacidosMuertos));
            command.Parameters.AddWithValue("@VIVEN", ToDbValue(obstetricos.Viven));
            command.Parameters.AddWithValue("@MUERTOS1RASEMANA", ToDbValue(obstetricos.Muertos1raSemana));
            command.Parameters.AddWithValue("@MUERTOSDESPUES1RASEMANA", ToDbValue(obstetricos.MuertosDespues1raSemana));
            command.Parameters.AddWithValue("@INTERGENESIA", obstetricos.Intergenesia ? 1 : 0);
            command.Parameters.AddWithValue("@PARTOPREMATURO", obstetricos.PartoPrematuro ? 1 : 0);
            command.Parameters.AddWithValue("@MALFORMACIONES", obstetricos.Malformaciones ? 1 : 0);
            command.Parameters.AddWithValue("@ISOINMUNIZACION", obstetricos.Isoinmunizacion ? 1 : 0);
            command.Parameters.AddWithValue("@ATENCIONPRENATAL", obstetricos.AtencionPrenatal ? 1 : 0);
            command.Parameters.AddWithValue("@NOCONSULTASPRENATALES", ToDbValue(obstetricos.NoConsultasPrenatales));
            command.Parameters.AddWithValue("@MEDICACIONGESTACIONAL", obstetricos.MedicacionGestacional ?? string.Empty);
            command.Parameters.AddWithValue("@EXAMENESCOMPLEMENTARIOS", obstetricos.ExamenesComplementarios ?? string.Empty);
            command.Parameters.AddWithValue("@OBSTETRICOOBSERVACIONES", obstetricos.Observaciones ?? string.Empty);
            command.Parameters.AddWithValue("@HEREDOFAMILIAROBSERVACIONES", antecedente.HeredoFamiliar.Observaciones ?? string.Empty);
            // Written from the object, so the flag stays whatever GetAntecedente read, which is 0
            // for any row it returns. Remove does not change it, so removing a historia leaves its
            // antecedente row live.
            command.Parameters.AddWithValue("@ISDELETED", antecedente.IsDeleted);
            // The UPDATE is keyed by the antecedente id, not by HISTORIABASICAID, so only this one
            // row changes even if the historia has other antecedente rows.
            command.Parameters.AddWithValue("@ANTECEDENTEID", antecedente.Id);
            command.ExecuteNonQuery();

            // The lists carry no ids of their own: the stored rows are replaced by the current ones.
            command = new FbCommand("DELETE FROM TBL_ANTECEDENTE_ETS WHERE ANTECEDENTEID = @ANTECEDENTEID;", connection, transaction) { CommandType = CommandType.Text };
            // Rows are removed outright, including any flagged ones, inside the caller's
            // transaction. For example, stored ETS A and B with current list B and C deletes both
            // rows and inserts B and C with new PKIDs, so B's old PKID is gone.
            command.Parameters.AddWithValue("@ANTECEDENTEID", antecedente.Id);
            command.ExecuteNonQuery();

            // An empty list leaves no ETS rows for this antecedente. Each entry becomes its own
            // insert, with a null entry stored as an empty string, and duplicates in the list are
            // stored as duplicate rows.
            foreach (var ets in ginecologicos.ETS)
            {
                // The PKID comes from GEN_ID inside the VALUES list, so each insert draws the next
                // generator value in list order.
                command = new FbCommand("INSERT INTO TBL_ANTECEDENTE_ETS (PKID, ANTECEDENTEID, ETS) VALUES (GEN_ID(TBL_ANTECEDENTE_ETS_ID_GEN,1), @ANTECEDENTEID, @ETS);", connection, transaction)
                {
                    CommandType = CommandType.Text
                };
                command.Parameters.AddWithValue("@ANTECEDENTEID", antecedente.Id);
                command.Parameters.AddWithValue("@ETS", ets ?? string.Empty);
                command.ExecuteNonQuery();
            }

            // The heredo-familiar list is replaced the same way: all its rows for this antecedente
            // are deleted, then one row is inserted per current entry.
            command = new FbCommand("DELETE FROM TBL_HEREDO_FAMILIAR WHERE ANTECEDENTEID = @ANTECEDENTEID;", connection, transaction) { CommandType = CommandType.Text };
            command.Parameters.AddWithValue("@ANTECEDENTEID", antecedente.Id);
            command.ExecuteNonQuery();

            // Each disease keeps its two fields, with null sent as an empty string, and an empty
            // Enfermedades list leaves no rows. The list is enumerated directly, so it must not be
            // null.
            foreach (var enfermedad in antecedente.HeredoFamiliar.Enfermedades)
            {
                command = new FbCommand("INSERT INTO TBL_HEREDO_FAMILIAR (PKID, ANTECEDENTEID, ENFERMEDAD, FAMILIAR) VALUES (GEN_ID(TBL_HEREDO_FAMILIAR_ID_GEN,1), @ANTECEDENTEID, @ENFERMEDAD, @FAMILIAR);", connection, transaction)
                {
                    CommandType = CommandType.Text
                };
                command.Parameters.AddWithValue("@ANTECEDENTEID", antecedente.Id);
                command.Parameters.AddWithValue("@ENFERMEDAD", enfermedad.Enfermedad ?? string.Empty);
                command.Parameters.AddWithValue("@FAMILIAR", enfermedad.Familiar ?? string.Empty);
                command.ExecuteNonQuery();
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Runs one statement on its own connection and transaction and commits it.
        /// InsertMissingAntecedenes and DeleteDuplicates each pass it a single statement, so each
        /// is committed as one unit. The connection is released in the finally block whether or not
        /// the statement succeeds.
        /// </summary>
        private static void ExecuteNonQuery(string sql)
        {
            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);
            var transaction = cvSecurity.Connection.BeginTransaction();
            var command = new FbCommand(sql, cvSecurity.Connection, transaction) { CommandType = CommandType.Text };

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
        }

        /// <summary>
        /// NULL maps to 0, so a missing number and a stored 0 read the same. Convert.ToInt32 throws
        /// OverflowException for values outside the int range; for example, a stored 3000000000
        /// would throw.
        /// </summary>
        private static int ToInt(object value)
        {
            return Convert.IsDBNull(value) ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// NULL maps to false. Convert.ToBoolean returns true for any nonzero number, so a stored 2
        /// reads as true; a string value must be "True" or "False", or it throws FormatException.
        /// </summary>
        private static bool ToBool(object value)
        {
            return !Convert.IsDBNull(value) && Convert.ToBoolean(value);
        }

        /// <summary>
        /// Keeps NULL as null so the caller can tell an empty field from 0; a non-null value
        /// converts as in ToInt, with the same overflow rule.
        /// </summary>
        private static int? ToNullableInt(object value)
        {
            return Convert.IsDBNull(value) ? (int?)null : Convert.ToInt32(value);
        }

        /// <summary>
        /// Decimal counterpart of ToNullableInt, used for the birth measurements. A NULL stays
        /// null, and any other value goes through Convert.ToDecimal.
        /// </summary>
        private static decimal? ToNullableDecimal(object value)
        {
            return Convert.IsDBNull(value) ? (decimal?)null : Convert.ToDecimal(value);
        }

        /// <summary>
        /// NULL becomes null. Any other value must convert with Convert.ToDateTime or this throws,
        /// unlike the creation dates, which have a fallback.
        /// </summary>
        private static DateTime? ToNullableDateTime(object value)
        {
            return Convert.IsDBNull(value) ? (DateTime?)null : Convert.ToDateTime(value);
        }

        /// <summary>
        /// Turns an empty Nullable into DBNull.Value, the ADO.NET marker for SQL NULL, and
        /// otherwise boxes the value. For example, an int? holding 3 gives a boxed 3, and an empty
        /// decimal? gives DBNull.Value.
        /// </summary>
        private static object ToDbValue<TValue>(TValue? value) where TValue : struct
        {
            return value.HasValue ? (object)value.Value : DBNull.Value;
        }

        #endregion
    }
}
