namespace CV.Core.Entities
{
	/// <summary>
	/// Categoria para log
	/// </summary>
	public class LogCategoria : BaseEntity
	{

		#region [ Properties ]

		/// <summary>
		/// Category name
		/// </summary>
		public string Categoria { get; set; }

		#endregion


		#region [ Enums ]

		/// <summary>
		/// Enum para section para la tabla logCategoria
		/// </summary>
		public enum CategoriaEnum
		{
            /// <summary>
            /// Ingreso al sistema
            /// Login
            /// </summary>
			IngresoAlSistema = 1,
            
            /// <summary>
            /// Ingreso al expediente
            /// Abrir expediente para ver o editar informacion
            /// </summary>
			IngresoAlExpediente = 2,

            /// <summary>
            /// Alta de expediente
            /// Guarda el expediente
            /// </summary>
			AltaDeExpediente = 3,

            /// <summary>
            /// Crear nueva consulta
            /// </summary>
			CrearNuevaConsulta = 4,

            EliminarConsulta = 5,

            /// <summary>
            /// Ingreso al perfil del medico
            /// </summary>
			IngresoAlPerfilDelMedico = 6,

            AgregarRecepcionista = 7,

            /// <summary>
            /// Ingreso al perfil de recepcionista
            /// </summary>
			IngresoAlPerfilDeRecepcionista = 8,

            /// <summary>
            /// Agregar nueva consulta
            /// </summary>
			CrearConsulta = 9,

            /// <summary>
            /// Ingreso a consulta
            /// </summary>
			IngresoAConsulta = 10,

            ActivarProducto = 11,

            DesactivarProducto = 12,

            GuardarConsulta = 13,

            GuardarExpediente = 14,

            RealizarRespaldo = 15,

            RestaurarRespaldo = 16
            
		}

		#endregion

	} 
}
