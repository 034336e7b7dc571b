/*
 * Holds a label and count for one chart point; the sex-by-age rows put AGECODE in Label2.
 */
namespace CV.Interface.Services.Models
{
    public class LabelCountModel
    {
        public string Label { get; set; }

        public int Label2 { get; set; }

        public int Count { get; set; }
    }
}
