namespace CV.Core.Entities
{
	/// <summary>
	/// Bitacora (historial)
	/// </summary>
	public class Log : BaseEntity
	{

		/// <summary>
		/// Log category
		/// </summary>
		public int LogCatId { get; set; }
		/// <summary>
		/// Usuario
		/// </summary>
		public int UsuarioId { get; set; }
		/// <summary>
		/// Comentario
		/// </summary>
		public string Descripcion { get; set; }

	} 
}
