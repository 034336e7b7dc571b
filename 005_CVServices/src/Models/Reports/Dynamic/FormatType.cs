/*
 * Lists value formats. String is 0, and the others follow implicitly as 1 to 6, ending with Money.
 */
namespace CV.Services.Models.Reports.Dynamic
{
    public enum FormatType
    {
        String = 0, Int, Decimal, Date, DateTime, Boolean, Money
    }
}
