/*
 * Reads, writes and removes per-user settings keyed by user id and category, each call creating a
 * fresh ConfiguracionUsuarioDataProvider. Writes go through the inherited Save(ConfigUsuario), and
 * every value written here is upper-cased first, so a value saved as "si" reads back as "SI".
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
    public class ConfigurationUsuarioService : IConfigurationUsuarioService
    {
        public override ConfigUsuario Get(int usuarioId, ConfigUsuarioCategoria categoria)
        {
            ConfiguracionUsuarioDataProvider dataProvider = new ConfiguracionUsuarioDataProvider();
            return dataProvider.Get(usuarioId, categoria);
        }

        public override void Remove(int usuarioId, ConfigUsuarioCategoria categoria)
        {
            ConfiguracionUsuarioDataProvider dataProvider = new ConfiguracionUsuarioDataProvider();
            // The entry is loaded first and removed only when found, so removing a setting that
            // was never stored does nothing.
            ConfigUsuario entity = dataProvider.Get(usuarioId, categoria);

            if (entity != null)
            {
                dataProvider.Remove(entity);
            }
        }

        public override ConfigUsuario GetOrSetIfDoesntExist(int usuarioId, ConfigUsuarioCategoria categoria, string valor)
        {
            ConfigUsuario entity;
            ConfigUsuario data = Get(usuarioId, categoria);

            // An existing entry is returned untouched; valor is only used, and upper-cased, when
            // nothing is stored yet, so a null valor throws only on that path.
            if (data != null)
            {
                entity = data;
            }
            else
            {
                var config = new ConfigUsuario
                {
                    UsuarioId = usuarioId,
                    CategoriaId = categoria,
                    Valor = valor.ToUpper()
                };

                entity = Save(config);
            }

            return entity;
        }

        public override void Save(int usuarioId, ConfigUsuarioCategoria categoria, string value)
        {
            // The loaded entity is updated in place when it exists, otherwise a new one is built;
            // both paths end in the same inherited Save call, which therefore receives both new
            // and existing entities.
            ConfigUsuario entity = Get(usuarioId, categoria);

            if (entity != null)
            {
                entity.Valor = value.ToUpper();
            }
            else
            {
                entity = new ConfigUsuario
                {
                    UsuarioId = usuarioId,
                    CategoriaId = categoria,
                    Valor = value.ToUpper()
                };
            }

            Save(entity);
        }
    }
}
