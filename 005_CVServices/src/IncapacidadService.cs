/*
 * Issues folio numbers of the form IN- plus six digits and looks up Incapacidad records by patient
 * or folio, all through the IncapacidadDataProvider instance that GenericSingleton returns.
 */
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Services.Interfaces;

namespace CV.Services
{
    public class IncapacidadService : IIncapacidadService
    {

        /// <summary>
        /// Derives the next folio from the last stored one: a null or empty last folio gives
        /// IN-000001, and IN-000041 parses to 41, becomes 42 and is padded to IN-000042.
        /// </summary>
        public string GetNextFolio()
        {
            var result = GenericSingleton<IncapacidadDataProvider>.GetInstance().GetLastFolio();
            var nextFolio = string.Empty;
            if (string.IsNullOrEmpty(result))
            {
                nextFolio = "IN-000001";
            }
            else
            {
                // A last folio that does not start with IN- or is not nine characters long yields
                // an empty string.
                if (!(result.IndexOf("IN-") == 0 && result.Length == 9)) return nextFolio;

                var num = System.Convert.ToInt32(result.Substring(3, 6));
                num++;
                // Padding depends on the digit count, so 999999 + 1 has seven digits, matches no
                // case and returns an empty string.
                switch (num.ToString().Length)
                {
                    case 1:
                        nextFolio = "IN-00000" + num.ToString();
                        break;
                    case 2:
                        nextFolio = "IN-0000" + num.ToString();
                        break;
                    case 3:
                        nextFolio = "IN-000" + num.ToString();
                        break;
                    case 4:
                        nextFolio = "IN-00" + num.ToString();
                        break;
                    case 5:
                        nextFolio = "IN-0" + num.ToString();
                        break;
                    case 6:
                        nextFolio = "IN-" + num.ToString();
                        break;
                }
            }

            return nextFolio;
        }


        public override IList<Incapacidad> GetByPacienteId(int pacienteId)
        {
            return GenericSingleton<IncapacidadDataProvider>.GetInstance().GetByPacienteId(pacienteId);
        }


        public override Incapacidad GetByFolio(string folio)
        {
            // A folio with no match returns a new, empty Incapacidad instead of null.
            return GenericSingleton<IncapacidadDataProvider>.GetInstance().GetByFolio(folio) ?? new Incapacidad();
        }
    }

}
