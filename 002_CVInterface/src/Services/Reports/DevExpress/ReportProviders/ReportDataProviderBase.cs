/*
 * Common base class for report providers. Callers go through IReportDataProvider.Create, which
 * runs the derived Validate and only then the derived Create. Derived classes also state which
 * report id they handle and supply the title. They use two helpers from this class: a doctor data
 * provider created on first use, and ExecuteQuery, which runs Firebird SQL on its own connection
 * and returns the rows in a table named "TABLE".
 */
using CV.Data;
using CV.Data.DataProvider;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;

namespace CV.Interface.Services.Reports.DevExpress.ReportProviders
{
    public abstract class ReportDataProviderBase : IReportDataProvider
    {
        private MedicoDataProvider _medicoDataProvider;

        protected abstract XtraReport Create(Models.ReportRequest request);
        public abstract bool CanHandle(int reportId);

        protected abstract Models.ReportValidationResult Validate(Models.ReportRequest request);

        protected abstract string GetTitle();

        /// <summary>
        /// When validation fails, an ArgumentException carrying the result's Message is thrown and
        /// no report is built.
        /// </summary>
        XtraReport IReportDataProvider.Create(Models.ReportRequest request)
        {
            var result = Validate(request);
            if (result.IsValid)
            {
                return Create(request);
            }
            else
            {
                throw new ArgumentException(result.Message);
            }
        }

        /// <summary>
        /// Created on first access and kept for the lifetime of this provider instance.
        /// </summary>
        protected MedicoDataProvider MedicoDataProvider
        {
            get
            {
                if (_medicoDataProvider == null)
                {
                    _medicoDataProvider = new MedicoDataProvider();
                }
                return _medicoDataProvider;
            }
        }

        /// <summary>
        /// parameters must not be null, because its Length is read. An empty array simply adds no
        /// parameters.
        /// </summary>
        protected DataSet ExecuteQuery(string sql, FirebirdSql.Data.FirebirdClient.FbParameter[] parameters)
        {
            var dataProvider = new Data.CvSecurity();
            DataSet dataSet = new DataSet();
            // The table is added before the query runs, so Tables["TABLE"] exists, and is empty,
            // even when no rows come back. Fill then loads rows into that same table.
            DataTable dataTable = new DataTable("TABLE");
            dataSet.Tables.Add(dataTable);

            try
            {
                // Each call opens a new connection to the Services database.
                dataProvider.Connect(Data.CvSecurity.Database.Services);
                var command = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, dataProvider.Connection);
                command.CommandType = CommandType.Text;

                if (parameters.Length > 0)
                {
                    command.Parameters.AddRange(parameters);
                }
                var adapter = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(command);
                adapter.Fill(dataSet, "TABLE");

            }
            finally
            {
                // Disconnect sits in finally, so the connection is closed even when building the
                // command or Fill throws. The exception still reaches the caller.
                dataProvider.Disconnect();
            }
            return dataSet;
        }
    }
}
