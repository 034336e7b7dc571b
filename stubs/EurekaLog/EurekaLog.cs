/*
 * Stand-in for the EurekaLog exception reporter, which no registry here serves. The configuration
 * tool (001_CV Program.Main) activates it first thing; here activating does nothing, so unhandled
 * exceptions take the usual Windows Forms / runtime path.
 */
namespace EurekaLogSystem
{
    public static class ExceptionHandler
    {
        public static void Activate()
        {
        }
    }
}
