/*
 * Datos comunes de los reportes de CV.Interface.Reports: el nombre del consultorio y el periodo
 * del encabezado, y los totales y cantidades del pie a partir de los datos del reporte.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using CV.Services;

namespace CV.Interface.Helpers
{
    public static class ReportHelper
    {
        /// <summary>
        /// Nombre del consultorio para el encabezado del reporte (vacío si no existe).
        /// </summary>
        public static string GetConsultorioNombre(int consultorioId)
        {
            var consultorio = new ConsultorioService().Get(consultorioId);

            return consultorio == null ? string.Empty : consultorio.Nombre ?? string.Empty;
        }

        /// <summary>
        /// Texto del periodo del reporte.
        /// </summary>
        public static string GetPeriodo(DateTime startDate, DateTime endDate)
        {
            return string.Format(CultureInfo.CurrentCulture, "Del {0:d} al {1:d}", startDate, endDate);
        }

        /// <summary>
        /// Suma de una columna (o propiedad) de las filas del reporte; los valores vacíos cuentan como cero.
        /// </summary>
        public static decimal Sum(object dataSource, string dataMember, string column)
        {
            return GetRows(dataSource, dataMember)
                .Select(row => GetValue(row, column))
                .Where(value => value != null && !(value is DBNull))
                .Sum(value => Convert.ToDecimal(value, CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Cantidad de filas del reporte.
        /// </summary>
        public static int Count(object dataSource, string dataMember)
        {
            return GetRows(dataSource, dataMember).Count();
        }

        private static IEnumerable GetRowsEnumerable(object dataSource, string dataMember)
        {
            var dataSet = dataSource as DataSet;

            if (dataSet != null)
            {
                if (string.IsNullOrEmpty(dataMember) || !dataSet.Tables.Contains(dataMember))
                    return new object[0];

                return dataSet.Tables[dataMember].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);
            }

            var table = dataSource as DataTable;

            if (table != null)
                return table.Rows;

            return dataSource as IEnumerable ?? new object[0];
        }

        private static System.Collections.Generic.IEnumerable<object> GetRows(object dataSource, string dataMember)
        {
            return GetRowsEnumerable(dataSource, dataMember).Cast<object>();
        }

        private static object GetValue(object row, string column)
        {
            var dataRow = row as DataRow;

            if (dataRow != null)
                return dataRow.Table.Columns.Contains(column) ? dataRow[column] : null;

            var property = TypeDescriptor.GetProperties(row).Find(column, true);

            return property == null ? null : property.GetValue(row);
        }
    }
}
