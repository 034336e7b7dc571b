/*
 * Looks up ideal-weight rows for a height and gender through one PesoIdealDataProvider, rounding
 * the height first.
 */
using System;
using System.Collections.Generic;
using CV.Core.Entities;
using CV.Core.Services;
using CV.Services.Interfaces;
using CV.Data.DataProvider;

namespace CV.Services
{
    public class PesoIdealService : IPesoIdealService
    {
        private readonly PesoIdealDataProvider _pesoIdealDataProvider;

        public PesoIdealService()
        {
            _pesoIdealDataProvider = new PesoIdealDataProvider();
        }

        public override IList<PesoIdeal> GetAllTallas(decimal altura, string genero)
        {
            // Math.Round on a decimal rounds halves to even, so 1.725 becomes 1.72 and 1.735
            // becomes 1.74.
            var finalAltura = Math.Round(altura, 2);

            return _pesoIdealDataProvider.GetAllTallas(finalAltura, genero);
        }
    }
}
