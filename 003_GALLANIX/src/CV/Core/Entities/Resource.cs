namespace CV.Core.Entities
{
    /// <summary>
    /// Recursos
    /// Ej: un medico, Room 234
    /// </summary>
    public class Resource : BaseEntity
    {
        /// <summary>
        /// Usuario Id
        /// </summary>
        public int UsuarioId { get; set; }

        /// <summary>
        /// Resource name
        /// </summary>
        public string ResourceName { get; set; }

        /// <summary>
        /// Color associated with resource in UI
        /// </summary>
        public int Color { get; set; }

        /// <summary>
        /// Image chose for Resource
        /// </summary>
        public byte Image { get; set; }

        /// <summary>
        /// Field for customer using (This fields need to have values inside other customers and resellers functionality of CV)
        /// </summary>
        public byte CustomerField1 { get; set; }
    } 
}
