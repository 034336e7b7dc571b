namespace CV.Core.Enums
{
    /// <summary>
    /// User types
    /// - Administrador (no se requiere informacion medica, apenas un acceso)
    /// - Medico 
    /// - Recepcionista
    /// </summary>
    public enum UsuarioTipo
    {
        All = 0,
        Administrador = 1,
        Medico = 2,
        Recepcionista = 3,

        // Nombres con que las pantallas piden los mismos tipos
        Normal = Medico,
        Asistente = Recepcionista,
        Invitado = Recepcionista
    }
}
