/*
 * Opens an OLE DB connection to a password-protected Jet database file for the legacy data import.
 * Connect creates the connection only once, so later calls with another dbPath keep the first
 * file, and reopens it only when it is closed. Disconnect closes it but keeps the object for
 * reuse.
 */
using Microsoft.Win32;
using System;
using System.Data.OleDb;

namespace CV.Data
{
    public class Importer
    {
        public OleDbConnection Conn { get; private set; }

        public void Connect(String dbPath)
        {
            if (Conn == null) {
                Conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;"
                    + "Data Source=\""+ dbPath + "\";"
                    + "Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD;");
            }

            if (Conn.State == System.Data.ConnectionState.Closed)
            {
                Conn.Open();
            }
        }

        public void Disconnect()
        {
            if (Conn.State != System.Data.ConnectionState.Closed)
            {
                Conn.Close();
            }
        }
    }
}
