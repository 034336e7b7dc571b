/*
 * A value type holding only the name of a share.
 */
namespace CV.Services.Models
{
    public struct Share
    {
        public string ShareName { get; set; }
    }
}
