// Stand-in for Windows' service control manager, off Windows: each file in
// SERVICES_DIR is a service, its text the status.
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped, StopPending, Running }

    public class ServiceController
    {
        string path;

        public static ServiceController[] GetServices()
        {
            return Array.ConvertAll(Directory.GetFiles(Environment.GetEnvironmentVariable("SERVICES_DIR")),
                f => new ServiceController { path = f });
        }

        public string ServiceName => Path.GetFileName(path);

        public ServiceControllerStatus Status => Enum.Parse<ServiceControllerStatus>(File.ReadAllText(path).Trim());

        /// <summary>
        /// Stop sets Stopped at once in this stub, with no StopPending stage, unlike Windows, where
        /// a stopping service reports StopPending first.
        /// </summary>
        public void Stop() => File.WriteAllText(path, Status == ServiceControllerStatus.Running ? "Stopped" : throw new InvalidOperationException());

        public void WaitForStatus(ServiceControllerStatus status)
        {
            while (Status != status) {
                Thread.Sleep(100);
            }
        }
    }
}
