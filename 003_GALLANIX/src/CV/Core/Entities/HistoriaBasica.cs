/*
 * Holds one patient's basic clinical history as settable properties: id-coded blood type and
 * habits, free-text physical exam notes, numeric lifestyle habits, a drug list, an Antecedente
 * record and further free-text fields on sport, work and eyes. The constructor fills the two
 * reference members, so a new instance can be used without null checks. Every other member keeps
 * its default (null strings, false, 0) until assigned.
 */
using System.Collections.Generic;

namespace CV.Core.Entities
{
    /// <summary>
    /// Historia basica
    /// </summary>
    public class HistoriaBasica : BaseEntity
    {
        #region [ Contructors ]

        /// <summary>
        /// Sets up the reference-typed members; their setters are public, so callers can still
        /// replace them with null later.
        /// </summary>
        public HistoriaBasica()
        {
            // Starts empty, so adding drugs needs no prior allocation.
            Drugs = new List<Drug>();
            Antecedentes = new Antecedente();
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Links the history to its patient; it is 0 until assigned.
        /// </summary>
        public int PacienteId { get; set; }

        #endregion

        #region [ Campos heredados de CV ]

        public string Alergias { get; set; }

        public string Patologicos { get; set; }

        public string NoPatologicos { get; set; }

        public int TipoDeSangreId { get; set; }

        /// <summary>
        /// These coded ids are kept apart from the Smokes and DrinksAlcohol flags below; setting
        /// one side does not change the other.
        /// </summary>
        public int TabaquismoId { get; set; }

        public int AlcoholismoId { get; set; }

        /// <summary>
        ///EXPLORACION FISICA REGIONAL Y POR APARATOS Y SISTEMAS
        /// </summary>
        public string Cabeza { get; set; }
        /// <summary>
        /// Each exam region is free text and stays null unless set.
        /// </summary>
        public string HabitusExterior { get; set; }
        public string Cuello { get; set; }
        public string Torax { get; set; }
        public string Abdomen { get; set; }
        public string Genitales { get; set; }
        public string Extremidades { get; set; }
        public string ExploracionGinecologica { get; set; }
        public string ColumnaVertebral { get; set; }
        public string ExploracionNeurologica { get; set; }
        public string Reproductor { get; set; }
        public string Hemolinfatico { get; set; }
        public string Cardiovascular { get; set; }
        public string SistemaNervioso { get; set; }
        public string Mamas { get; set; }
        public string MusculoEsqueletico { get; set; }
        public string Urinario { get; set; }
        public string Digestivo { get; set; }
        public string Endocrino { get; set; }
        public string Respiratorio { get; set; }
        public string PielAnexos { get; set; }
        public string SistemasGenerales { get; set; }
        public string Notas { get; set; }

        #endregion

        #region [ Campos ] Historia Clínica

        /// <summary>
        /// Each yes/no habit pairs with count fields, but the class does not tie them together, so
        /// a count can be nonzero while its flag is false.
        /// </summary>
        public bool Excercise { get; set; }
        public int ExcerciseMinutesPerDay { get; set; }

        public bool SleepsAtDayTime { get; set; }
        public int HoursOfSleep { get; set; }

        public int MealsPerDay { get; set; }
        public bool EatsBreakfast { get; set; }

        public bool Coffee { get; set; }
        public int CoffeeCupsPerDay { get; set; }

        public bool SoftDrinks { get; set; }

        public bool Diet { get; set; }
        public string DietInfo { get; set; }

        public bool Smokes { get; set; }
        public int CigarretesADay { get; set; }
        public bool ExSmoker { get; set; }
        public bool PassiveSmoker { get; set; }
        /// <summary>
        /// Start and quit ages default to 0, and nothing here checks that the quit age comes after
        /// the start age.
        /// </summary>
        public int AgeStartedToSmoke { get; set; }
        public int AgeQuitToSmoke { get; set; }

        public bool DrinksAlcohol { get; set; }
        public bool ExAlcoholic { get; set; }
        public int AgeStartedToDrink { get; set; }
        public int AgeQuitToDrink { get; set; }
        public int BeersPerDay { get; set; }
        public int WinePerday { get; set; }
        public int LiquorPerDay { get; set; }

        public bool DrugHabits { get; set; }
        public bool ExDrugAddict { get; set; }
        /// <summary>
        /// IvDrugUser and the Drugs list below are independent of DrugHabits.
        /// </summary>
        public bool IvDrugUser { get; set; }
        public int AgeStartedDrugs { get; set; }
        public int AgeQuitDrugs { get; set; }

        /// <summary>
        /// Lista de drogas
        /// </summary>
        public List<Drug> Drugs { get; set; }

        #endregion

        #region [ Antecedentes ]

        /// <summary>
        /// Antecedentes
        /// </summary>
        public Antecedente Antecedentes { get; set; }


        #endregion

        #region [ Campos de CV7 ]

        /// <summary>
        /// PracticaDeporte is a flag, while the sport and its frequency are stored as free text.
        /// </summary>
        public bool PracticaDeporte { get; set; }
        public string DeporteQuePractica { get; set; }
        public string FrecuenciaDeporte { get; set; }
        public bool AutonomiaDeTrabajo { get; set; }
        public string TurnosTrabajo { get; set; }
        public string ActividadesDiaLibre { get; set; }
        public string SituacionesPersonales { get; set; }
        public string Ojos { get; set; }
        public string Orl { get; set; }

        #endregion

    } 
}
