/*
 * Base class for report data sources that supply their own SQL and share one builder for the
 * doctor id and date-range Firebird parameters. It maps no result rows itself, so reading query
 * results is left to the derived classes.
 */
using System;

namespace CV.Interface.Services.Reports.DevExpress.DataSourceProviders
{
    public abstract class ConsultaPorSourceProviderBase : DataSourceProviderBase
    {
        protected abstract string GetSql();

        protected FirebirdSql.Data.FirebirdClient.FbParameter[] GetParameters(int medicoId, DateTime startDate, DateTime endDate)
        {
            var dtStartDate = new FirebirdSql.Data.FirebirdClient.FbParameter
            {
                ParameterName = "STARTDATE",
                FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date,
                Direction = System.Data.ParameterDirection.Input,
                Value = startDate
            };

            var dtEndDate = new FirebirdSql.Data.FirebirdClient.FbParameter
            {
                ParameterName = "ENDDATE",
                FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date,
                Direction = System.Data.ParameterDirection.Input,
                Value = endDate
            };

            var dtMedicoId = new FirebirdSql.Data.FirebirdClient.FbParameter
            {
                ParameterName = "MEDICOID",
                FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer,
                Direction = System.Data.ParameterDirection.Input,
                Value = medicoId
            };

            return new FirebirdSql.Data.FirebirdClient.FbParameter[] { dtStartDate, dtEndDate, dtMedicoId };
        }
    }
}
