using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Mercury.LR.NETService;

// Plays the load-test runtime's part (LoadRunner/VuGen, not present here) for one call:
// the proxy records the call and throws, and this sends what it recorded as SOAP.

namespace ServiceCall {
	
	public static class Program {
		
		public static int Main(string[] args) {
			// GetMethod gives null for a name the proxy lacks, and the check gives null for fewer
			// than two arguments, so both end at the usage text.
			MethodInfo method = args.Length < 2 ? null : typeof(LoyaltyOrderService).GetMethod(args[1]);
			if (method == null) {
				Console.Error.WriteLine("usage: ServiceCall.exe SERVICE_URL OPERATION [ARGUMENT.xml], OPERATION one of LoyaltyOrderService's web methods");
				return 2;
			}
			try {
				object result;
				// A using on a null reader is allowed and disposes nothing, so without a third
				// argument the operation gets no argument.
				using (TextReader argument = args.Length > 2 ? File.OpenText(args[2]) : null) {
					result = Call(args[0], args[1], argument);
				}
				using (XmlWriter writer = XmlWriter.Create(Console.Out, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true })) {
					// IsNullable makes a null result print as an element marked xsi:nil.
					new XmlSerializer(method.ReturnType, new XmlRootAttribute(method.Name + "Result") { IsNullable = true }).Serialize(writer, result);
				}
				Console.WriteLine();
				return 0;
			} catch (SoapException e) {
				Console.Error.WriteLine("SOAP fault " + e.Code + ": " + e.Message);
			} catch (WebException e) {
				Console.Error.WriteLine(e.Message);
			}
			return 1;
		}
		
		/// <remarks>Calls OPERATION at SERVICE_URL with the argument's element as it goes on the wire (none for an operation without a parameter) and returns the result.</remarks>
		public static object Call(string serviceUrl, string operation, TextReader argument) {
			LoyaltyOrderService proxy = new LoyaltyOrderService();
			MethodInfo method = typeof(LoyaltyOrderService).GetMethod(operation);
			// Only the first parameter is read from the file; any others stay null.
			object[] arguments = new object[method.GetParameters().Length];
			if (argument != null) {
				ParameterInfo parameter = method.GetParameters()[0];
				XmlRootAttribute root = new XmlRootAttribute(parameter.Name) { Namespace = SoapMessages.Soap(method).RequestNamespace, IsNullable = true };
				arguments[0] = new XmlSerializer(parameter.ParameterType, root).Deserialize(argument);
			}
			try {
				method.Invoke(proxy, arguments);
			} catch (TargetInvocationException) {
				// the proxy throws once it has recorded the call
			}
			// The wire call follows the name the proxy recorded, not the one given.
			method = typeof(LoyaltyOrderService).GetMethod(proxy.m_sMethodName);
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUrl);
			request.Method = "POST";
			request.ContentType = "text/xml; charset=utf-8";
			request.Headers.Add("SOAPAction", "\"" + SoapMessages.Soap(method).Action + "\"");
			using (Stream body = request.GetRequestStream()) {
				SoapMessages.Write(body, SoapMessages.Request(method, proxy.m_paramsMetadata), proxy.m_argValArray ?? new object[0]);
			}
			XmlSerializer response = SoapMessages.Response(method);
			try {
				using (WebResponse answer = request.GetResponse())
				using (Stream body = answer.GetResponseStream()) {
					return SoapMessages.Read(body, response)[0];
				}
			} catch (WebException e) {
				// An error response with an XML body is read only to raise a Fault in it as a
				// SoapException; otherwise the WebException is rethrown.
				if (e.Response == null || !e.Response.ContentType.StartsWith("text/xml")) {
					throw;
				}
				using (Stream body = e.Response.GetResponseStream()) {
					SoapMessages.Read(body, response);
				}
				throw;
			}
		}
	}
}
