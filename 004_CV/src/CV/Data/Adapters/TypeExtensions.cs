using System;
using System.Collections.Generic;

namespace CV.Data.Adapters
{
    public static class TypeExtensions
    {
        /// <summary>
        /// Nombres cortos de C# ("string", "int", ...) y sus tipos.
        /// </summary>
        private static readonly Dictionary<string, Type> SimpleNames =
            new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
                {
                    {"bool", typeof (bool)},
                    {"byte", typeof (byte)},
                    {"sbyte", typeof (sbyte)},
                    {"char", typeof (char)},
                    {"decimal", typeof (decimal)},
                    {"double", typeof (double)},
                    {"float", typeof (float)},
                    {"int", typeof (int)},
                    {"uint", typeof (uint)},
                    {"long", typeof (long)},
                    {"ulong", typeof (ulong)},
                    {"short", typeof (short)},
                    {"ushort", typeof (ushort)},
                    {"object", typeof (object)},
                    {"string", typeof (string)},
                    {"DateTime", typeof (DateTime)}
                };

        /// <summary>
        /// Devuelve el tipo de un nombre corto de C# ("string" -> System.String); cualquier otro
        /// nombre se busca como nombre de tipo, con o sin "System.". Un nombre desconocido da null.
        /// </summary>
        public static Type GetTypeFromSimpleName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName)) return null;

            Type type;
            if (SimpleNames.TryGetValue(typeName.Trim(), out type)) return type;

            return Type.GetType(typeName.Trim(), false, true) ?? Type.GetType("System." + typeName.Trim(), false, true);
        }
    }
}
