/*
 * Checks that LicenseService derives each edition's limits and display name from the LicenseType
 * alone, and that a stored key that fails validation leaves the activation in the Principiante
 * edition.
 */
using CV.Core.Enums;
using CV.Data;
using CV.Data.DataProvider;
using CV.Data.DataProvider.License;
using Xunit;

namespace CV.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// Professional is the only row whose monthly consultas differ from its expedientes; Elite
        /// expects int.MaxValue for both.
        /// </summary>
        [Theory]
        [InlineData(LicenseType.Principiante, 50, 50, "Básica")]
        [InlineData(LicenseType.SoloDoctor, 200, 200, "Emprendedor")]
        [InlineData(LicenseType.Professional, 2000, 5000, "Profesional")]
        [InlineData(LicenseType.Elite, int.MaxValue, int.MaxValue, "Ilimitada")]
        public void EachEditionFindsItsLimits(LicenseType edition, int expedientes, int consultasPorMes, string nombre)
        {
            var service = new LicenseService(edition);

            Assert.Equal(expedientes, service.GetMaxNoOfExpedientes());
            Assert.Equal(consultasPorMes, service.GetMaxNoOfConsultasPerMonth());
            Assert.Equal(nombre, service.GetName());
        }

        [Fact]
        public void AKeyThatDoesNotValidateLeavesTheFreeMode()
        {
            new CvSecurity().SetLicenseKey("AAAA-BBBB-CCCC-DDDD");

            using (var activacion = new ActivacionDataProvider())
            {
                // A failed ValidateLicense(true) must also leave IsValid false and the type at
                // Principiante, whose 50-expediente limit matches the first theory row.
                Assert.False(activacion.ValidateLicense(true));
                Assert.False(activacion.IsValid());
                Assert.Equal(LicenseType.Principiante, activacion.Activacion.Type);
                Assert.Equal(50, new LicenseService(activacion.Activacion.Type).GetMaxNoOfExpedientes());
            }
        }
    }
}
