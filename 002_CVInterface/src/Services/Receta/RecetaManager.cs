/*
 * Turns a consulta's therapy into one or more prescription texts and hands each one to
 * RecetaFactory. When SplitRecetas is set, each nonblank therapy entry becomes its own
 * prescription. Otherwise the medicines and the summary are combined into a single prescription.
 */
using CV.Core.Entities;

namespace CV.Interface.Services.Receta
{
    public class RecetaManager
    {
        private readonly Consulta _consulta;

        private readonly RecetaFactory _recetaFactory;

        public RecetaManager(Consulta consulta, Usuario usuario)
        {
            _consulta = consulta;
            _recetaFactory = new RecetaFactory(consulta, usuario);
        }

        public void Open()
        {
            string terapeutica = string.Empty;

            #region Seleccionar Terapeutica a enviar en Receta
            if (_consulta.SplitRecetas)
            {
                for (int i = 0; i < _consulta.Terapeutica.MaxValue; i++)
                {
                    // Entries are trimmed before the blank check, so an entry holding only spaces
                    // opens no prescription.
                    terapeutica = _consulta.Terapeutica[i].Trim();
                    if (!string.IsNullOrEmpty(terapeutica))
                    {
                        _recetaFactory.Create(terapeutica);
                    }
                }
            }
            else
            {
                foreach (var cMed in _consulta.Medicamentos)
                {
                    // Each medicine adds a line "Name - dose" ending in a carriage return. Two
                    // medicines give "A - 1 tab\rB - 2 tab\r", and TerapeuticaResumen is appended
                    // after that.
                    terapeutica += cMed.Medicamento.MedicamentoNombre.Trim() + " - ";
                    terapeutica += cMed.Dosis.Trim() + "\r";
                }
                terapeutica += _consulta.TerapeuticaResumen;
                _recetaFactory.Create(terapeutica);
            }
            #endregion

        }
    }

}
