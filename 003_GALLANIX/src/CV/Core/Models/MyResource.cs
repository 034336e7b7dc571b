/*
 * A resource entry with id, caption and a color stored as an int.
 */
namespace CV.Core.Models
{
    public class MyResource {
        public int ID { get; set; }
        public string Caption { get; set; }
        public int Color { get; set; }
    }
}
