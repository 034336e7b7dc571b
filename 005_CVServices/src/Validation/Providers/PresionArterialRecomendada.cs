/*
 * Holds two fixed blood-pressure reference points, "alto" at 120/80 and "bajo" at 90/60, and finds
 * one by its Tipo.
 */
using System.Collections.Generic;

namespace CV.Services.Validation.Providers
{
    public class PresionArterialRecomendada : IPresionArterialRecomendada
    {
        /// <summary>
        /// Matching ignores case, so "ALTO" finds the "alto" row; an unknown tipo returns null.
        /// </summary>
        public PresionArterial Get(string tipo)
        {
            PresionArterial defaultPresion = null;
            var presionesArteriales = GetValoresRecomendados();

            foreach (var presionArterial in presionesArteriales)
            {
                if (presionArterial.Tipo.ToLower() == tipo.ToLower())
                {
                    defaultPresion = presionArterial;
                    break;
                }
            }

            return defaultPresion;
        }

        public IList<PresionArterial> GetValoresRecomendados()
        {
            // A new list is built on every call, so a caller's changes do not carry over to later
            // calls.
            var list = new List<PresionArterial>()
            {
                new PresionArterial
                    {
                        Sistolica = 120,
                        Diastolica = 80,
                        Tipo = "alto"
                    },
                new PresionArterial
                    {
                        Sistolica = 90,
                        Diastolica = 60,
                        Tipo = "bajo"
                    }
            };

            return list;
        }

    }

    /// <summary>
    /// Sistolica and Diastolica are threshold readings; Tipo is the key Get matches on.
    /// </summary>
    public class PresionArterial
    {
        public decimal Sistolica { get; set; }
        public decimal Diastolica { get; set; }
        public string Tipo { get; set; }
    }
}
