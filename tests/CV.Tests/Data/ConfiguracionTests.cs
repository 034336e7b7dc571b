/*
 * Exercises the configuration services against the shared test database. A consultorio is fetched
 * through the administrator médico that Alta creates, changed, saved twice and read back through
 * the médico's own ConsultorioId. Each lookup list is added to, renamed and, where the service
 * allows, deleted. A médico's receta layout string is saved, overwritten and removed. The class is
 * in the Database collection, so it shares the one freshly built database with the other data
 * tests and never runs beside them.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CV.Core.Entities;
using CV.Core.Enums;
using CV.Services;
using Xunit;

namespace CV.Tests.Data
{
    [Collection("Database")]
    public class ConfiguracionTests
    {
        /// <summary>
        /// A logo as the consultorio form loads it, from a PNG file's bytes.
        /// </summary>
        private static Image Logo()
        {
            // The stream is left open on purpose, since Image.FromStream needs its stream alive
            // for as long as the image is used, and the logo is saved after this method returns.
            var stream = new MemoryStream();
            new Bitmap(8, 8).Save(stream, ImageFormat.Png);
            return Image.FromStream(stream);
        }

        /// <summary>
        /// The médico's consultorio is saved with its address and logo, edited, and read back.
        /// </summary>
        [Fact]
        public void AConsultorioIsSavedAndEdited()
        {
            var service = new ConsultorioService();
            var consultorio = service.Get(Alta.Medico().ConsultorioId);
            consultorio.Nombre = "Clínica del Centro";
            consultorio.Direccion1 = "Av. Juárez 10";
            consultorio.Ciudad = "Puebla";
            consultorio.Telefono1 = "2221234567";
            consultorio.Logo = Logo();
            // The second Save, after the first, has to update the same consultorio: the read-back
            // below expects the e-mail set only afterwards together with the fields of the first
            // save.
            service.Save(consultorio);
            consultorio.Email = "contacto@clinica.mx";
            service.Save(consultorio);

            // Going through a second Alta.Medico call and MedicoService shows the saved
            // consultorio is the one the médico record points to, not only the one fetched by id.
            var leido = service.Get(new MedicoService().Get(Alta.Medico().MedicoId).ConsultorioId);
            Assert.Equal(consultorio.Id, leido.Id);
            Assert.Equal(("Clínica del Centro", "Av. Juárez 10", "Puebla", "2221234567", "contacto@clinica.mx"),
                (leido.Nombre, leido.Direccion1, leido.Ciudad, leido.Telefono1, leido.Email));
            // The 8 by 8 bitmap made by Logo has to come back from storage as an image of the same
            // width.
            Assert.Equal(8, leido.Logo.Width);
        }

        /// <summary>
        /// Each lookup list takes a new entry, lists it, renames it and, where the list allows
        /// deleting, drops it from the list.
        /// </summary>
        [Theory]
        [InlineData(Listado.CargoConcepto)]
        [InlineData(Listado.CargoTipo)]
        [InlineData(Listado.Parametro)]
        [InlineData(Listado.FormaDePago)]
        [InlineData(Listado.Ciudad)]
        [InlineData(Listado.Estado)]
        [InlineData(Listado.Empresa)]
        [InlineData(Listado.TipoConsulta)]
        [InlineData(Listado.LugarRemision)]
        [InlineData(Listado.ViaAdministracion)]
        public void ALookupListTakesNewEntries(Listado tipo)
        {
            var service = new ListadoService();
            var id = Alta.Listado(tipo, Alta.Unico("Nuevo "));
            var nombre = Alta.Unico("Otro ");

            // The entry is renamed from its "Nuevo" name to a new unique one, and the check below
            // finds it by that new name with its original id.
            Assert.True(service.Save(tipo, id, nombre));

            Assert.Equal(id.ToString(), Alta.Fila(service.GetListado(tipo).Tables["TABLE"], "DESCRIPCION", nombre)["ID"].ToString());
            // CanBeDeleted decides per list whether the delete half runs; for a list that refuses
            // it, the test ends after the rename.
            if (!service.CanBeDeleted(tipo)) return;
            Assert.True(service.Delete(tipo, id));
            // After Delete the entry is looked up by ID, since its name was changed, and must be
            // absent.
            Assert.Null(Alta.Fila(service.GetListado(tipo).Tables["TABLE"], "ID", id));
        }

        /// <summary>
        /// A médico's own receta layout is stored, replaced and removed.
        /// </summary>
        [Fact]
        public void ARecetaLayoutIsSavedAndLoaded()
        {
            var medico = Alta.Medico();
            var service = new RecetaReportService();
            // A médico with no saved layout reads back an empty string, not null.
            Assert.Equal(string.Empty, service.Get(medico.Id));

            service.Save(medico.Id, "<XtraReportsLayoutSerializer Name=\"Receta\" />");
            service.Save(medico.Id, "<XtraReportsLayoutSerializer Name=\"Receta\" Margins=\"50, 50, 40, 40\" />");

            // Only the second layout comes back, so Save replaces the médico's stored layout
            // rather than adding another.
            Assert.Equal("<XtraReportsLayoutSerializer Name=\"Receta\" Margins=\"50, 50, 40, 40\" />", service.Get(medico.Id));
            service.Remove(medico.Id);
            Assert.Equal(string.Empty, service.Get(medico.Id));
        }
    }
}
