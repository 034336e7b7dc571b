/*
 * Database connection kinds: Sql, OleDB, ODBC and Oracle.
 */
namespace DevExpress.XtraReports.Native {
    public enum ConnectionType { Sql, OleDB, ODBC, Oracle }
}
