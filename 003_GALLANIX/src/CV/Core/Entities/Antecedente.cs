/*
 * Groups a patient's background history under one HistoriaBasicaId. The constructor fills all four
 * sections with empty objects, so nested fields can be set without null checks unless a setter
 * assigns null.
 */
namespace CV.Core.Entities {
    public class Antecedente : BaseEntity {
        public Antecedente() {
            Perinatales = new AntecedentePerinatal();
            Ginecologicos = new AntecedenteGinecologico();
            Obstetricos = new AntecedenteObstetrico();
            HeredoFamiliar = new AntecedenteHeroFamiliar();
        }
        public int HistoriaBasicaId { get; set; }
        public AntecedentePerinatal Perinatales { get; set; }
        public AntecedenteGinecologico Ginecologicos { get; set; }
        public AntecedenteObstetrico Obstetricos { get; set; }
        public AntecedenteHeroFamiliar HeredoFamiliar { get; set; }
    }
}
