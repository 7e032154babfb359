using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

// The SOAP 1.1 messages of LoyaltyOrderService's operations (document/literal, wrapped),
// as its SoapDocumentMethodAttributes and XML attributes give them.
// ServiceCall and the service stand-in in stubs/ both link this file.

namespace ServiceCall {
	
	public static class SoapMessages {
		
		public static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";
		
		public static SoapDocumentMethodAttribute Soap(MethodInfo method) {
			// Single throws unless the method carries exactly one SoapDocumentMethodAttribute, so
			// any method passed here must be a web method.
			return (SoapDocumentMethodAttribute)method.GetCustomAttributes(typeof(SoapDocumentMethodAttribute), false).Single();
		}
		
		/// <remarks>`<OP xmlns=RequestNamespace>` holding one element a parameter.</remarks>
		public static XmlSerializer Request(MethodInfo method, ParameterInfo[] parameters) {
			// Each element takes its parameter's name; the caller supplies the parameters, either
			// the recorded proxy metadata or the method's own.
			return Wrapped(method.Name, Soap(method).RequestNamespace, parameters, parameters.Select(p => p.Name).ToArray());
		}
		
		/// <remarks>`<OPResponse xmlns=ResponseNamespace>` holding `<OPResult>`.</remarks>
		public static XmlSerializer Response(MethodInfo method) {
			return Wrapped(method.Name + "Response", Soap(method).ResponseNamespace, new ParameterInfo[] { method.ReturnParameter }, new string[] { method.Name + "Result" });
		}
		
		static XmlSerializer Wrapped(string element, string ns, ParameterInfo[] parameters, string[] names) {
			XmlReflectionMember[] members = new XmlReflectionMember[parameters.Length];
			for (int i = 0; i < parameters.Length; i++) {
				members[i] = new XmlReflectionMember();
				members[i].MemberName = names[i];
				members[i].MemberType = parameters[i].ParameterType;
				// Copies the XML attributes on the parameter, such as an element name or
				// namespace, so the message matches the proxy's declaration.
				members[i].XmlAttributes = new XmlAttributes(parameters[i]);
			}
			// With hasWrapperElement true, the members go inside a single element named element in
			// namespace ns.
			XmlMembersMapping mapping = new XmlReflectionImporter().ImportMembersMapping(element, ns, members, true);
			return XmlSerializer.FromMappings(new XmlMapping[] { mapping })[0];
		}
		
		public static void Write(Stream stream, XmlSerializer serializer, object[] values) {
			Write(stream, writer => serializer.Serialize(writer, values));
		}
		
		/// <remarks>A Server fault.</remarks>
		public static void WriteFault(Stream stream, string message) {
			Write(stream, writer => {
				writer.WriteStartElement("Fault", Envelope.NamespaceName);
				// The soap: prefix in the code resolves only because Write binds soap to the
				// envelope namespace on the outer element.
				writer.WriteElementString("faultcode", "", "soap:Server");
				writer.WriteElementString("faultstring", "", message);
				writer.WriteEndElement();
			});
		}
		
		static void Write(Stream stream, Action<XmlWriter> body) {
			// UTF8Encoding(false) writes no byte-order mark before the envelope.
			using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) })) {
				writer.WriteStartElement("soap", "Envelope", Envelope.NamespaceName);
				writer.WriteStartElement("Body", Envelope.NamespaceName);
				body(writer);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}
		
		/// <remarks>The values of the body's members; a Fault is thrown as a SoapException.</remarks>
		public static object[] Read(Stream stream, XmlSerializer serializer) {
			// The operation's content is the Body's first child element; a Body with no child
			// element makes First throw.
			XElement content = XDocument.Load(stream).Root.Element(Envelope + "Body").Elements().First();
			if (content.Name == Envelope + "Fault") {
				// The faultcode text becomes the qualified name as written, prefix included, and
				// faultstring becomes the exception's Message.
				throw new SoapException((string)content.Element("faultstring"), new XmlQualifiedName((string)content.Element("faultcode")));
			}
			// The reader starts at the wrapper element; the result holds one value per member, so
			// a response yields its OPResult at index 0.
			return (object[])serializer.Deserialize(content.CreateReader());
		}
	}
}
