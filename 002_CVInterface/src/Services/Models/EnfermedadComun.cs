/*
 * Holds a disease name with an integer count; the grid binds its columns by these property names.
 */
namespace CV.Interface.Services.Models
{
    public class EnfermedadComun
    {
        public string Enfermedad { get; set; }

        public int Count { get; set; }
    }
}
