/*
 * Declares one query that reports, as a bool, whether the operating system is 64-bit.
 */
namespace CV.Services.Interfaces
{
    public interface IArchitectureService
    {
        bool IsOs64Bit();
    }
}
