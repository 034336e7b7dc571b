namespace CV.Core.Entities
{
    /// <summary>
    /// Work Info Medico. Helper class.
    /// </summary>
    public class WorkInfoMedico
    {
        public Medico Medico;

        /// <summary>
        /// Creates a new instance of the WorkInfoMedico class.
        /// </summary>
        /// <param name="medico">The instance of the Medico class to be set.</param>
        public WorkInfoMedico(Medico medico)
        {
            Medico = medico;
        }
    }
}
