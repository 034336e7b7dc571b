using System;

namespace CV.Core.Entities
{
    /// <summary>
    /// Paciente (expediente) acceso.
    /// para el caso de recepcionistas que tenga acceso a expedientes de medicos especificos
    /// </summary>
    public class PacienteAcceso : BaseEntity
    {

        /// <summary>
        /// Id is not valid for this entity
        /// </summary>
        public new int Id
        {
            get { throw new InvalidOperationException("Invalid Property"); }
            set { throw new InvalidOperationException("Invalid Property"); }
        }

        /// <summary>
        /// User id
        /// </summary>
        public int UsuarioId { get; set; }

        /// <summary>
        /// Medico Id
        /// </summary>
        public int MedicoId { get; set; }

        public new int IsDeleted
        {
            get { throw new InvalidOperationException("Invalid Property"); }
            set { throw new InvalidOperationException("Invalid Property"); }
        }
    } 
}
