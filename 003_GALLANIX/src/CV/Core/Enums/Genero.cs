/*
 * Single-letter string constants for gender, compared as plain strings.
 */
namespace CV.Core.Enums
{
    public class Genero
    {
       public const string Masculino = "M";
        public const string Femenino = "F";
    }
}
