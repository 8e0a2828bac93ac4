/*
 * Entry point that passes one Host to the service control manager, which then calls its OnStart
 * and OnStop.
 */
using System.ServiceProcess;

namespace CALRITRA.Belraren.TAI
{
    static class Program
    {
        public const string ServiceName = "ValvavikTAI-ServerService";
        static void Main()
        {
            ServiceBase[] ServicesToRun = new ServiceBase[]
            {
                new Host()
            };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
