/*
 * Settings categories numbered 1 to 8; the later names reuse existing values, so EstadoDefault
 * equals DefaultEstado (6) and CitasNumeroDiasPreagendado equals AgendaCutOffDateInDays (5).
 */
namespace CV.Core.Entities
{
    public enum ConfigCvCategoria
    {
        DatabaseVersion = 1,
        LastUpdate = 2,
        ConsultorioVirtualVersion = 3,
        AgendaTimeZone = 4,
        AgendaCutOffDateInDays = 5,
        DefaultEstado = 6,
        DefaultCiudad = 7,
        CalcularImc = 8,

        // Nombres con que las pantallas piden las mismas categorias
        EstadoDefault = DefaultEstado,
        CiudadDefault = DefaultCiudad,
        CitasNumeroDiasPreagendado = AgendaCutOffDateInDays
    }

}
