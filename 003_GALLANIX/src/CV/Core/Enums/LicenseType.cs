namespace CV.Core.Enums
{
    /// <summary>
    /// License type enum
    /// </summary>
    public enum LicenseType
    {
        Emprendedor = 0,
        Basico = 1,
        Profesional = 2,
        Ilimitado = 3,

        // Nombres con que la activacion y los proveedores de licencia piden los mismos tipos
        GRATIS = Emprendedor,
        Principiante = Emprendedor,
        BASICO = Basico,
        SoloDoctor = Basico,
        PROFESIONAL = Profesional,
        Professional = Profesional,
        UNLIMITED = Ilimitado,
        Elite = Ilimitado
    }
}
