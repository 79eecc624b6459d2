/*
 * Stops the Windows service named by the first command-line argument, matched case-insensitively
 * after trimming, and blocks until it reports Stopped; a missing or blank argument exits at once.
 */
using System;
using System.ServiceProcess; 

namespace StopService
{
    class Program
    {
        static void Main(string[] args)
        {
            string svcName=null;
            if (args != null && (args.Length > 0)) {
                svcName = args[0].Trim().ToLowerInvariant();
            }
            if (string.IsNullOrEmpty(svcName)) {
                return;
            }

            ServiceController[] svcs = ServiceController.GetServices();
            foreach (ServiceController svc in svcs) {
                if (svc.ServiceName.ToLowerInvariant() == svcName) {
                    if (svc.Status != ServiceControllerStatus.Stopped) {
                        // A stop already in progress is only awaited, not requested again.
                        if (svc.Status != ServiceControllerStatus.StopPending) {
                            svc.Stop();
                        }
                        // Waits with no timeout, so this returns only once Stopped is reached.
                        svc.WaitForStatus(ServiceControllerStatus.Stopped);
                    }
                    break;
                }
            }
        }
    }
}
