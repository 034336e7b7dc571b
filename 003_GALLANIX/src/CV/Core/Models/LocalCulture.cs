/*
 * A culture pair, formatting and UI, plus a name.
 */
namespace CV.Core.Models
{
    public class LocalCulture
    {
        public string Culture { get; set; }
        public string CultureUi { get; set; }
        public string Name { get; set; }
    }
}
