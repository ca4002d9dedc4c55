// Stand-in for the Windows service manager's ServiceController: Mono's GetServices() throws
// NotImplementedException. In namespace GaldeTra it shadows System.ServiceProcess.ServiceController
// for the program's code. A service here is a script in /etc/init.d.
using System.IO;
using System.Linq;

namespace GaldeTra
{
    public class ServiceController
    {
        public string ServiceName { get; private set; }

        public static ServiceController[] GetServices()
        {
            return Directory.GetFiles("/etc/init.d").Select(file => new ServiceController { ServiceName = Path.GetFileName(file) }).ToArray();
        }
    }
}
