using System;
using CV.Core.Events;

namespace CV.Core.Entities
{
    /// <summary>
    /// Paciente/Expediente
    /// </summary>
    public class Paciente : BaseEntity
    {
        #region [ Events ]

        public event PropertyChangeHandler OnPropertyChange;
        public delegate void PropertyChangeHandler(object sender, PropertyChangeEventArgs data);
        public void PropertyChange(object sender, PropertyChangeEventArgs data)
        {
            if (OnPropertyChange != null)
                OnPropertyChange(this, data);
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Medico
        /// </summary>
        public int MedicoId { get; set; }

        /// <summary>
        /// Expediente no
        /// </summary>
        public string ExpedienteNo { get; set; }

        /// <summary>
        /// Titulo
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Nombre
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Segundo Nombre
        /// </summary>
        public string SegundoNombre { get; set; }

        /// <summary>
        /// Apellido
        /// </summary>
        public string Apellido { get; set; }

        /// <summary>
        /// Segundo apellido
        /// </summary>
        public string SegundoApellido { get; set; }

        public string NombreApellido { get { return Nombre + " " + Apellido; } }
        
        /// <summary>
        /// Direccion
        /// </summary>
        public string Direccion { get; set; }

        /// <summary>
        /// Colonia
        /// </summary>
        public string Colonia { get; set; }

        /// <summary>
        /// Delegacion
        /// </summary>
        public string Delegacion { get; set; }

        /// <summary>
        /// Ciudad
        /// </summary>
        public string Ciudad { get; set; }

        /// <summary>
        /// Estado
        /// </summary>
        public string Estado { get; set; }

        /// <summary>
        /// Codigo Postal
        /// </summary>
        public string CodigoPostal { get; set; }

        /// <summary>
        /// Telefono casa
        /// </summary>
        public string TelefonoCasa { get; set; }

        /// <summary>
        /// Telefono oficina
        /// </summary>
        public string TelefonoOficina { get; set; }

        /// <summary>
        /// Telefono movil
        /// </summary>
        public string TelefonoMovil { get; set; }

        /// <summary>
        /// Telefono extra
        /// </summary>
        public string TelefonoExtra { get; set; }
        
        /// <summary>
        /// Fecha de nacimiento
        /// </summary>
        public DateTime FechaDeNacimiento { get; set; }

        /// <summary>
        /// Lugar de nacimiento
        /// </summary>
        public string LugarDeNacimiento { get; set; }

        /// <summary>
        /// Edad,  separado por ; (anios, meses, dias)
        /// </summary>
        public string Edad { get; set; }
        
        /// <summary>
        /// Genero
        /// </summary>
        string _genero;
        public string Genero
        {
            get{ return _genero ?? (_genero= string.Empty);}
            set
            {
                if (_genero != value)
                {
                    string oldvalue = _genero ?? string.Empty;
                    _genero = value;
                    PropertyChange(this, new PropertyChangeEventArgs("Genero", oldvalue, value));
                }
            }
        }

        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Ocupacion
        /// </summary>
        public string Ocupacion { get; set; }

        /// <summary>
        /// Escolaridad
        /// </summary>
        public string Escolaridad { get; set; }

        /// <summary>
        /// Nombre del padre
        /// </summary>
        public string NombrePadre { get; set; }

        /// <summary>
        /// Nombre de la madre
        /// </summary>
        public string NombreMadre { get; set; }

        /// <summary>
        /// Nombre de la pareja
        /// </summary>
        public string NombrePareja { get; set; }

        /// <summary>
        /// Procedencia (residencia)
        /// </summary>
        public string Procedencia { get; set; }

        /// <summary>
        /// Estado Civil
        /// </summary>
        public string EstadoCivil { get; set; }

        /// <summary>
        /// Informacion adicional del paciente (primeros 255 char)
        /// </summary>
        public string InfoAdicional { get; set; }

        /// <summary>
        /// Notas adicionales
        /// </summary>
        public string Notas { get; set; }

        /// <summary>
        /// Foto
        /// </summary>
        string _foto;
        public string Foto
        {
            get {return _foto ?? (_foto = string.Empty);}
            set { _foto = value; }
        }

        /// <summary>
        /// Numero de seguro social
        /// </summary>
        public string SeguroSocial { get; set; }

        public bool SuccessfulUpdate { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// Historia clinica basica del paciente
        /// </summary>
        public HistoriaBasica HistoriaBasica
        {
            get; set;
        }
        /// <summary>
        /// Incapacidades
        /// </summary>
        public System.Collections.Generic.List<Incapacidad> Incapacidades
        {
            get;
            set;
        }

        public int Cv3PacienteId { get; set; } //used to update users with the products

        /// <summary>
        /// A more descriptive full name (including second last name).
        /// </summary>
        public string PacienteFullName { get { return string.Format("{0} {1} {2}", (Nombre ?? string.Empty).Trim(), (Apellido ?? string.Empty).Trim(), (SegundoApellido ?? string.Empty).Trim()).Trim().Replace("  ", " "); } }
        #endregion

        #region [ Fields gotten from Vet Module ]

        public string Vivienda { get; set; }

        public string ViviendaTipo { get; set; }
        public string CompanyName { get; set; }

        #endregion

        #region [ Constructors and methods ]

        public Paciente()
        {
            this.HistoriaBasica = new HistoriaBasica();
            this.Incapacidades = new System.Collections.Generic.List<Incapacidad>();
        }

        /// <summary>
        /// Has alergies.
        /// </summary>
        /// <returns></returns>
        public bool TieneAlergias()
        {
            if (this.HistoriaBasica == null)
            {
                return false;
            }
            
            var alergias = this.HistoriaBasica.Alergias;

            if (string.IsNullOrEmpty(alergias))
                return false;

            if(alergias.Equals("negadas", StringComparison.InvariantCultureIgnoreCase) || alergias.Equals("ninguna", StringComparison.InvariantCultureIgnoreCase) || alergias.Equals("no tiene", StringComparison.InvariantCultureIgnoreCase))
                return false;

            return true;
        }

        /// <summary>
        /// Muestra los campos marcados UNIQUEMENTE PARA EL GENERO FEMENINO
        /// Si el genero no ha sido definido, se muestra los campos de todos modos
        /// </summary>
        public bool MostrarCampoFemenino()
        {
            if(string.IsNullOrEmpty(Genero))
                return true;

            if (Genero.Length == 0)
                return true;

            if (Genero.Equals("F"))
                return true;

            return false;
        }

        #endregion
    } 
}
