using System;

namespace CV.Core.Entities
{
	/// <summary>
	/// Log de los respaldos
	/// </summary>
	public class Respaldo : BaseEntity
	{

		/// <summary>
		/// Archivo
		/// </summary>
		public string Archivo { get; set; }

		/// <summary>
		/// No = 0, Si = 1
		/// </summary>
		public Result Exitoso { get; set; }

		/// <summary>
		/// Fecha reocmendada para los hacer los respaldos
		/// </summary>
		public DateTime FechaRecomendada { get; set; }

		/// <summary>
		/// Result
		/// </summary>
		public enum Result
		{
			No, Si
		}
	} 
}
