/*
 * Reads, writes and removes global settings keyed by category, with a fresh
 * ConfiguracionRalviVikProvider per read or remove and writes sent through the inherited
 * Save(ConfigCv).
 */
using System;
using System.Collections.Generic;
using CV.Services.Interfaces;
using CV.Core.Entities;
using CV.Data.DataProvider;
using CV.Data.DataSets.ds_consultasTableAdapters;
using CV.Data.DataSets;

namespace CV.Services
{
    public class CVConfigurationService : ICvConfigurationService
    {
        public override ConfigCv Get(ConfigCvCategoria categoria)
        {
            ConfiguracionRalviVikProvider dataProvider = new ConfiguracionRalviVikProvider();
            return dataProvider.Get(categoria);
        }

        public override void Remove(ConfigCvCategoria categoria)
        {
            ConfiguracionRalviVikProvider dataProvider = new ConfiguracionRalviVikProvider();
            ConfigCv entity = dataProvider.Get(categoria);

            if (entity != null)
            {
                dataProvider.Remove(entity);
            }
        }

        /// <summary>
        /// An existing entry takes valor exactly as given, while a new one is created with Id set
        /// to the category's number and valor upper-cased: saving "abc" stores "ABC" the first time
        /// and "abc" on later saves.
        /// </summary>
        public override ConfigCv Save(ConfigCvCategoria categoria, string valor)
        {
            ConfigCv entity;
            ConfigCv data = Get(categoria);
            if (data != null)
            {
                data.Valor = valor;
                Save(data);
                entity = data;
            }
            else
            {
                var config = new ConfigCv
                {
                    Id = (int) categoria,
                    Valor = valor.ToUpper()
                };

                entity = Save(config);
            }

            return entity;
        }
    }
}
