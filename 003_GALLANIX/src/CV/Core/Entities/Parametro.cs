/*
 * Named parameter with a short ParametroId and an int Cv3ParametroId.
 */
namespace CV.Core.Entities
{
    public class Parametro : BaseEntity
    {
        public short ParametroId { get; set; }
        public string Nombre { get; set; }

        public int Cv3ParametroId { get; set; }
    } 
}
