namespace CV.Core.Enums
{
    /// <summary>
    /// RecetaType
    /// 
    /// Tipos de recetas
    /// </summary>
    public enum RecetaTypeEnum
    {
        Basica = 0,
        Avanzada = 1
    }
}
