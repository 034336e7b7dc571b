/*
 * Plain data holders: QlmData pairs customer info with license data, and DataSetAdapter pairs a
 * DataSet with a Firebird data adapter.
 */
using InteractiveStudios.QlmLicenseLib;

namespace CV.Data.Model
{
    public class QlmData
    {
        public QlmCustomerInfo CustomerInfo { get; set; }
        public QlmLicenseData LicenseData { get; set; }
    }

    public class QlmCustomerInfo {
        public int UserId { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
    }

    public class DataSetAdapter
    {
        public System.Data.DataSet DataSet { get; set; }
        public FirebirdSql.Data.FirebirdClient.FbDataAdapter Adapter { get; set; }
    }
}
