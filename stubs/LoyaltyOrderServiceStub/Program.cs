using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Web.Services.Protocols;
using Mercury.LR.NETService;
using ServiceCall;

// Stands in for the Loyalty Order Service, which cannot be had here: answers its SOAP calls
// on a loopback URL, one at a time, with a StubService holding the members and orders in memory.

namespace LoyaltyOrderServiceStub {
	
	public static class Program {
		
		public static int Main(string[] args) {
			if (args.Length < 1) {
				Console.Error.WriteLine("usage: LoyaltyOrderServiceStub.exe URL_PREFIX [CUSTOMERID=POINTS ...]");
				return 2;
			}
			Dictionary<int, int> members = args.Skip(1).Select(a => a.Split('=')).ToDictionary(m => int.Parse(m[0]), m => int.Parse(m[1]));
			Start(args[0], members);
			Console.WriteLine("Loyalty Order Service stand-in listening on " + args[0]);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
		
		/// <remarks>Listens on the prefix until the listener is stopped; members maps each CustomerID to its point balance.</remarks>
		public static HttpListener Start(string prefix, IDictionary<int, int> members) {
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			StubService service = new StubService(members);
			new Thread(() => {
				while (listener.IsListening) {
					HttpListenerContext context;
					try {
						context = listener.GetContext();
					} catch (Exception) when (!listener.IsListening) {
						return;
					}
					Answer(context, service);
				}
			}) { IsBackground = true }.Start();
			return listener;
		}
		
		static void Answer(HttpListenerContext context, StubService service) {
			HttpListenerResponse response = context.Response;
			response.ContentType = "text/xml; charset=utf-8";
			string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
			try {
				MethodInfo method = typeof(LoyaltyOrderService).GetMethods().FirstOrDefault(m => m.IsDefined(typeof(SoapDocumentMethodAttribute), false) && SoapMessages.Soap(m).Action == action);
				if (method == null) {
					throw new ArgumentException("Unknown SOAPAction: " + action);
				}
				object[] arguments = SoapMessages.Read(context.Request.InputStream, SoapMessages.Request(method, method.GetParameters()));
				object result = method.Invoke(service, arguments);
				SoapMessages.Write(response.OutputStream, SoapMessages.Response(method), new object[] { result });
			} catch (Exception e) {
				response.StatusCode = 500;
				SoapMessages.WriteFault(response.OutputStream, (e is TargetInvocationException ? e.InnerException : e).Message);
			}
			response.Close();
		}
	}
}
