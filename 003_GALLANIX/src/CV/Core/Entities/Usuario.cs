using CV.Core.Enums;

namespace CV.Core.Entities
{
    public class Usuario : BaseEntity
    {

        public Usuario()
        {
            UsuarioTipo = UsuarioTipo.Administrador;
        }

        /// <summary>
        /// User type
        /// </summary>
        public UsuarioTipo UsuarioTipo { get; set; }

        /// <summary>
        /// 0 = Inactive; 1 = Active; 2 = New/Default
        /// </summary>
        public int Status { get; set; }
        
        /// <summary>
        /// User name
        /// </summary>
        string _nombreDeUsuario;
        public string NombreDeUsuario
        {
            get
            {
                return null != _nombreDeUsuario ? _nombreDeUsuario.Replace("  ", " ") : _nombreDeUsuario;
            }
            set
            {
                _nombreDeUsuario = value;
            }
        }

        /// <summary>
        /// Contrasena or Password
        /// </summary>
        /// Deprecated no longer used
        public string Contrasena { get; set; }

        public string PasswordHash { get; set; }
        public string PasswordSalt { get; set; }
    } 
}
