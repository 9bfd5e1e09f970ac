// Stand-in for the servers of the wider marking system that are not here: the WCF service
// Service1.svc/basic (ServiceReference2.IService1, sync operations) reading its own database, and
// the web API OnMarkWinEVal/SendAllottedSMS and SendAllottedEmail, which writes each composed
// message to an outbox file instead of an SMS or mail gateway.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Threading;

namespace StandInServer
{
    static class Program
    {
        static void Main()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            ServiceHost host = new ServiceHost(typeof(Service1));
            host.AddServiceEndpoint(typeof(OnMarkWin.ServiceReference2.IService1), binding, ConfigurationManager.AppSettings["ServiceAddress"]);
            host.Open();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(ConfigurationManager.AppSettings["WebApiPrefix"]);
            listener.Start();
            Console.WriteLine("Stand-in server ready");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => WebApi.Handle(context));
            }
        }
    }
}
