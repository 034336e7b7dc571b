/*
 * Declares one method that replaces the displayed status text with the given string.
 */
namespace CV.Services.Interfaces
{
    public interface ISplashForm
    {
        void SetStatusInfo(string newStatusInfo);
    }
}
