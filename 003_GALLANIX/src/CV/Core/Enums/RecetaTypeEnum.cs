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
        Avanzada = 1,

        // Guardados como texto en la configuracion del usuario (BASIC, ADVANCED, HTML)
        Native = 2,
        Html = 3,
        Basic = 4,
        Advanced = 5
    }
}
