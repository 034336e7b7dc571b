using CV.Core;
using System;
using System.Globalization;

namespace CV.Data.Extensions
{

    public static class DateHelper
    {
        /// <summary>
        /// Convierte una fecha a la forma aceptada por Firebird MM-dd-yyyy HH:mm, que es el formato de fecha U.S.A, dependiendo de su uso, este metodo es preferido.
        /// </summary>
        public static string ToFirebirdCompatible(this DateTime dt)
        {
            return dt.ToString("MM-dd-yyyy HH:mm", new CultureInfo("en-US", false));
        }

        /// <summary>
        /// Conviert una fecha dd/MM/yyyy, es usa dependiendo el caso el mejor resultado o el mismo que los anteriores, depende del componente
        /// Metodo descontinuado.
        /// </summary>
        [Obsolete]
        public static string ToLocalizeShortDate(this DateTime dt)
        {
            var configManager = new CvConfigurationManager();
            var cutlure = configManager.Get(CvConfigurationKey.CULTURE);

            return dt.ToString("dd/MM/yyyy", new CultureInfo(cutlure, false));
        }

        /// <summary>
        /// Convierte una fecha a la forma dependiendo de la Cultura configurada
        /// </summary>
        public static string ToRealLocalizeShortDate(this DateTime dt)
        {
            var configManager = new CvConfigurationManager();
            
            var culture = new CultureInfo(configManager.Get(CvConfigurationKey.CULTURE), false);

            return dt.ToString(culture.DateTimeFormat.ShortDatePattern, culture);
        }

        /// <summary>
        /// Convierte una fecha a la forma dependiendo de la Cultura configurada
        /// </summary>
        public static string ToRealLocalizeShortDateTime(this DateTime dt)
        {
            var configManager = new CvConfigurationManager();

            var culture = new CultureInfo(configManager.Get(CvConfigurationKey.CULTURE), false);

            return dt.ToString(culture);
        }


        public static string ToWrittenShortDate(this DateTime dt)
        {
            var configManager = new CvConfigurationManager();
            var cutlure = configManager.Get(CvConfigurationKey.CULTURE);

            return dt.ToString("dd MMMM yyyy", new CultureInfo(cutlure, false));
        }

        /// <summary>
        /// Genera un TimeStamp en el formato yyyyMMddHHmmssffff
        /// </summary>
        public static string GetTimestamp(this DateTime value)
        {
            return value.ToString("yyyyMMddHHmmssffff");
        }

        /// <summary>
        /// Devvuelve true si es la fecha 01/01/0001 (Fecha por defecto de C#)
        /// </summary>
        /// <param name="date"> Fecha a comparar </param>
        public static bool IsDefaultDate(this DateTime date)
        {
            return Functions.IsDefaultDate(date);
        }
    }
    
}
