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
        Ilimitado = 3
    }
}
