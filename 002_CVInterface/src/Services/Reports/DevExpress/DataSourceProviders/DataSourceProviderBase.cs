/*
 * Base for report data providers: ExecuteQuery runs one parameterised SQL text against the main
 * database and returns the rows in a DataSet table named TABLE, which subclasses then map to model
 * objects.
 */
using CV.Data;
using CV.Data.Extensions;
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public abstract class DataSourceProviderBase
    {
        protected readonly IDateTimeFormatter _dateTimeFormatter;

        protected DataSourceProviderBase()
        {
            _dateTimeFormatter = new DateTimeFormatter();
        }

        protected DataSet ExecuteQuery(String sql, FbParameter[] parameters)
        {
            // A new CvSecurity on each call means every query opens and closes its own connection.
            // The finally block disconnects even when the query throws, and the exception still
            // reaches the caller.
            var security = new CvSecurity();

            var ds = new DataSet();
            // The table is added before filling, so ds.Tables["TABLE"] exists, with no rows, even
            // when the query returns nothing.
            var dt = new DataTable("TABLE");
            ds.Tables.Add(dt);

            try
            {
                security.Connect(CvSecurity.Database.Main);

                var command = new FbCommand(sql, security.Connection)
                {
                    CommandType = CommandType.Text
                };

                // parameters must not be null, since its Length is read; an empty array simply
                // adds none.
                if (parameters.Length > 0)
                    command.Parameters.AddRange(parameters);

                var adapter1 = new FbDataAdapter(command);
                adapter1.Fill(ds, "TABLE");
            }
            finally
            {
                security.Disconnect();
            }

            return ds;
        }
    }
}
