// Stand-in for the Windows service control of System.ServiceProcess, which Mono does not implement.
// It keeps each service's state for this process and writes every command it takes to the console.
using System;
using System.Collections.Generic;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController
    {
        private static readonly Dictionary<string, ServiceControllerStatus> States = new Dictionary<string, ServiceControllerStatus>();

        private readonly string serviceName;

        public ServiceController(string name)
        {
            serviceName = name;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                lock (States)
                {
                    ServiceControllerStatus status;
                    return States.TryGetValue(serviceName, out status) ? status : ServiceControllerStatus.Stopped;
                }
            }
        }

        public void Start()
        {
            if (Status == ServiceControllerStatus.Running)
                throw new InvalidOperationException("Service " + serviceName + " is already running.");
            lock (States) States[serviceName] = ServiceControllerStatus.Running;
            Console.WriteLine("service {0}: started", serviceName);
        }

        // Start above runs the service at once, so there is nothing to wait for: a service
        // that is not in the state asked for now will not come to it
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            if (Status != desiredStatus)
                throw new TimeoutException("Service " + serviceName + " did not reach the state " + desiredStatus + ".");
        }

        public void ExecuteCommand(int command)
        {
            if (Status != ServiceControllerStatus.Running)
                throw new InvalidOperationException("Cannot control " + serviceName + " service: it is not running.");
            Console.WriteLine("service {0}: command {1}", serviceName, command);
        }
    }
}
