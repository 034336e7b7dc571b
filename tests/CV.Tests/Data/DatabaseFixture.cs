using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Data;
using CV.Interface.Wizards;
using CV.Services;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using FirebirdSql.Data.Services;
using Xunit;

// The data tests share one database file, as the program does; nothing else runs beside them.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CV.Tests.Data
{
    /// <summary>
    /// Creates Data/MiConsultorio.fdb afresh from 004_CV/Database/MiConsultorio.sql once per run,
    /// where CvSecurity opens it in Local work mode (beside the test assembly), so no test depends
    /// on what an earlier run or another test left behind.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            var carpeta = Path.Combine(CvSecurity.GetApplicationPath(CvSecurity.WorkMode.Local), "Data");
            Directory.CreateDirectory(carpeta);
            var conexion = new FbConnectionStringBuilder
            {
                DataSource = "localhost",
                Port = 3050,
                Database = Path.Combine(carpeta, "MiConsultorio.fdb"),
                UserID = "SYSDBA",
                Password = "masterkey",
                Dialect = 3,
                Charset = "UTF8",
                Pooling = false
            }.ToString();

            if (File.Exists(Path.Combine(carpeta, "MiConsultorio.fdb")))
            {
                // An earlier class may leave the program's connections open: they are cut first.
                var configuracion = new FbConfiguration(conexion);
                configuracion.DatabaseShutdown(FbShutdownMode.Forced, 0);
                configuracion.DatabaseOnline();
            }
            FbConnection.ClearAllPools();
            FbConnection.CreateDatabase(conexion, 8192, true, true);

            var script = new FbScript(File.ReadAllText(Esquema()));
            script.Parse();
            using (var connection = new FbConnection(conexion))
            {
                var batch = new FbBatchExecution(connection);
                batch.AppendSqlStatements(script);
                batch.Execute();
            }
            FbConnection.ClearAllPools();
        }

        private static string Esquema()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var path = Path.Combine(dir.FullName, "004_CV", "Database", "MiConsultorio.sql");
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException("004_CV/Database/MiConsultorio.sql");
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }

    /// <summary>
    /// Records the tests need, made through the services the program saves them with.
    /// </summary>
    internal static class Alta
    {
        private static int _n;

        public static string Unico(string nombre)
        {
            return nombre + Interlocked.Increment(ref _n);
        }

        /// <summary>
        /// The office's médico, made as the program makes him: on a database with no administrator
        /// the first-run form (FrmUsuarioNew) creates him, the administrator; later calls find him.
        /// </summary>
        public static Medico Medico()
        {
            if (!new UsuarioService().Get(UsuarioTipo.Administrador).Any())
            {
                CV.Tests.Interface.HiloUi.Run(() =>
                {
                    using (var frm = new FrmUsuarioNew())
                    {
                        frm.Show();
                        foreach (var (nombre, texto) in new[] { ("txt_NombreDeUsuario", NombreDeUsuario), ("txt_Contrasena", Contrasena),
                            ("txt_ConfirmarContrasena", Contrasena), ("txt_Nombre", "Ana"), ("txt_Apellido", "Prueba") })
                            frm.Controls.Find(nombre, true).Single().Text = texto;
                        ((Button)frm.Controls.Find("btn_Aceptar", true).Single()).PerformClick();
                        Assert.Equal(DialogResult.OK, frm.DialogResult);
                    }
                });
            }
            var administrador = new UsuarioService().Get(UsuarioTipo.Administrador).Single();
            return new MedicoService().GetByUsuarioId(administrador.Id);
        }

        public const string NombreDeUsuario = "medico";
        public const string Contrasena = "Medico2026";

        /// <summary>
        /// An assistant, user name and Nombre alike, with the password "clave".
        /// </summary>
        public static Recepcionista Recepcionista()
        {
            var nombre = Unico("asistente");
            return new RecepcionistaService().Save(new Recepcionista
            {
                NombreDeUsuario = nombre, Contrasena = "clave", UsuarioTipo = UsuarioTipo.Recepcionista, Nombre = nombre, Apellido = "Prueba"
            });
        }

        /// <summary>
        /// As the new-expediente dialog does: the next expediente number, the names and the médico.
        /// </summary>
        public static Paciente Paciente(Medico medico)
        {
            var service = new PacienteService();
            return service.Save(new Paciente
            {
                MedicoId = medico.MedicoId,
                ExpedienteNo = service.GetNextExpedienteNo(medico.MedicoId),
                Nombre = Unico("paciente"),
                Apellido = "Prueba"
            });
        }

        /// <summary>
        /// Adds an entry to a lookup list and returns its id.
        /// </summary>
        public static int Listado(Listado tipo, string descripcion)
        {
            var service = new ListadoService();
            Assert.True(service.Add(tipo, descripcion));
            return Convert.ToInt32(Fila(service.GetListado(tipo).Tables["TABLE"], "DESCRIPCION", descripcion)["ID"]);
        }

        public static DataRow Fila(DataTable tabla, string columna, object valor)
        {
            return tabla.Rows.Cast<DataRow>().FirstOrDefault(r => Equals(r[columna].ToString(), valor.ToString()));
        }
    }
}
