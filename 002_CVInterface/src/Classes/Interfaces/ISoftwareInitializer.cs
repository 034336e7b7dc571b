/*
 * Contract for the startup database check, license check and demo-key step.
 */
namespace CV.Interface.Classes.Interfaces
{
    public interface ISoftwareInitializer
    {
        void TestDbConnectivity();
        void CheckForPirateKeys();
        void UpdateDemoKey();
    }
}
