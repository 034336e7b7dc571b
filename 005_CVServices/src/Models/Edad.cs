/*
 * Holds an age split into whole years, months and days.
 */
namespace CV.Services.Models
{
    public class Edad
    {
        public int Years { get; set; }
        public int Months { get; set; }
        public int Days { get; set; }
    }
}
