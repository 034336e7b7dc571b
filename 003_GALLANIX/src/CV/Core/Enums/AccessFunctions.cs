namespace CV.Core.Enums
{
    /// <summary>
    /// Funciones (features) de la licencia que indican la edicion del producto
    /// </summary>
    public enum AccessFunctions
    {
        IsSoloDoctorEdition = 1,
        IsProfesionalEdition = 2,
        IsEliteEdition = 4
    }
}
