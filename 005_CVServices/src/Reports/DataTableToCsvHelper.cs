/*
 * Turns a DataTable into delimited text: a header line of column names, then one line per row,
 * with each value formatted by the FormatType at the same column index.
 */
using CV.Data.Extensions;
using CV.Services.Models.Reports.Dynamic;
using System;
using System.Data;
using System.Text;

namespace CV.Services.Reports
{
    public class DataTableToCsvHelper
    {
        public static string DataTableToCsv(DataTable datatable, string seperator, FormatType[] columnMappingFormat)
        {
            int tableColumnCount = datatable.Columns.Count;
            
            // Values are paired with formats by position, so there must be exactly one format per
            // column.
            if (tableColumnCount != columnMappingFormat.Length)
            {
                throw new ArgumentOutOfRangeException("The format for the report is not correctly specified. Please double check the mapping.");
            }

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < tableColumnCount; i++)
            {
                // Header cells come from each DataColumn's ToString text, which for an ordinary
                // column is its ColumnName.
                sb.Append(datatable.Columns[i]);
                if (i < tableColumnCount - 1)
                    sb.Append(seperator);
            }

            sb.AppendLine();
            foreach (DataRow dr in datatable.Rows)
            {
                for (int i = 0; i < datatable.Columns.Count; i++)
                {
                    sb.Append(FormatColumn(dr[i], columnMappingFormat[i]));

                    if (i < datatable.Columns.Count - 1)
                        sb.Append(seperator);
                }
                sb.AppendLine();
            }

            return sb.ToString();
        }

        private static string FormatColumn(object value, FormatType formatType)
        {
            switch (formatType)
            {
                case FormatType.Date:

                    DateTime date;
                    // A database null arrives as DBNull, whose text is empty, so the parse fails
                    // and the cell is left blank.
                    if (DateTime.TryParse(value.ToString(), out date))
                    {
                        return date.ToLocalizeShortDate();
                    }

                    return string.Empty;

                case FormatType.Money:
                    // The amount uses the current culture and is quoted, so a grouping comma, as
                    // in "$1,234.50", does not split the cell.
                    return string.Format("\"{0:C}\"", value);

                default:
                    // Commas and every kind of line break become spaces, so "a,b\nc" is written as
                    // "a b c" and a free-text cell stays on one line.
                    return value.ToString().Replace(',', ' ').Replace("\r\n", " ").Replace(Environment.NewLine, " ").Replace("\r", " ").Replace("\n", " ");
            }
        }
    }
}
