/*
 * Answers whether a medico granted a module to a user: a live row in TBL_MODULO_ACCESO, the table
 * the grant screens write through ModuloAccesoDataProvider (MODULOID, USUARIOID and MEDICOID, the
 * TBL_MEDICO id).
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    public class AccessControlDataProvider
    {
        public bool CheckAccessControl(int moduloId, int usuarioId, int medicoId)
        {
            const string sql = @"SELECT    COUNT(*)
                FROM        TBL_MODULO_ACCESO
                WHERE       MODULOID = @MODULOID
                            AND USUARIOID = @USUARIOID
                            AND MEDICOID = @MEDICOID
                            AND ISDELETED = 0;";

            var cvSecurity = new CvSecurity();
            cvSecurity.Connect(CvSecurity.Database.MiConsultorio);

            try
            {
                var command = new FbCommand(sql, cvSecurity.Connection) { CommandType = CommandType.Text };
                command.Parameters.AddWithValue("@MODULOID", moduloId);
                command.Parameters.AddWithValue("@USUARIOID", usuarioId);
                command.Parameters.AddWithValue("@MEDICOID", medicoId);

                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
            finally
            {
                cvSecurity.Disconnect();
            }
        }
    }
}
