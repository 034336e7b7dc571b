namespace CV.Core.Entities
{
    /// <summary>
    /// Module access.
    /// The modules a user has access to
    /// If no med it is an admin
    /// If no modules then their is only access to expedientes and agenda
    /// </summary>
    public class ModuloAcceso : BaseEntity
    {
        /// <summary>
        /// User 
        /// </summary>
        public Usuario Usuario { get; set; }

        /// <summary>
        /// Module
        /// </summary>
        public Modulo Modulo { get; set; }
        
        /// <summary>
        /// Medico
        /// </summary>
        /// expediente por medico
        /// Por Id
        public Medico Medico { get; set; }
    } 
}
