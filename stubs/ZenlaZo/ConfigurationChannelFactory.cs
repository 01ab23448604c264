// STAND-IN: replaces WCF's System.ServiceModel.Configuration.ConfigurationChannelFactory<T>,
// which Mono's System.ServiceModel lacks (and whose client cannot read the replies of the
// library's Task-returning message-contract calls). Compiled into ZenlaZo under the same full
// name, so ServiceManager uses it. It reads the named client endpoint's address from the
// configuration it is given, and CreateChannel() returns a proxy of T that sends each call as a
// plain SOAP 1.1 request:
//   body element  the request message contract's wrapper (or the operation's name), holding one
//                 unqualified child element per request member (or per parameter);
//   reply         the first element of the reply body; the reply type's members are filled from
//                 its child elements of the same local names (namespaces are ignored);
//   fault         a soap:Fault reply is thrown as FaultException with its faultstring.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace System.ServiceModel.Configuration
{
    /// <summary>
    /// Reads only the endpoint's address, and reads it from the file at configuration.FilePath
    /// rather than from the loaded configuration object. The endpoint's binding and behaviours, and
    /// any unsaved changes to the configuration, are therefore ignored, unlike in WCF, which builds
    /// the channel from the endpoint's binding and behaviours. The class offers only CreateChannel,
    /// with none of ChannelFactory's Endpoint, credentials, or Open and Close.
    /// </summary>
    public class ConfigurationChannelFactory<TChannel>
    {
        private readonly Uri _address;

        public ConfigurationChannelFactory(string endpointConfigurationName, System.Configuration.Configuration configuration, EndpointAddress remoteAddress)
        {
            // When an address is passed, the stub does not read the configuration at all, so even
            // an unknown endpoint name goes unnoticed. WCF, by contrast, still loads the named
            // endpoint and takes only the address from the argument.
            if (remoteAddress != null)
            {
                _address = remoteAddress.Uri;
                return;
            }
            var endpoint = XDocument.Load(configuration.FilePath).Descendants("endpoint")
                .FirstOrDefault(e => (string)e.Attribute("name") == endpointConfigurationName && e.Parent?.Name.LocalName == "client");
            if (endpoint == null)
                throw new InvalidOperationException(string.Format("No client endpoint named '{0}' in {1}", endpointConfigurationName, configuration.FilePath));
            _address = new Uri((string)endpoint.Attribute("address"));
        }

        public TChannel CreateChannel()
        {
            return (TChannel)new SoapProxy(typeof(TChannel), _address).GetTransparentProxy();
        }

        private sealed class SoapProxy : RealProxy
        {
            private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
            private readonly Type _contract;
            private readonly Uri _address;

            public SoapProxy(Type contract, Uri address) : base(contract)
            {
                _contract = contract;
                _address = address;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                try
                {
                    var isTask = typeof(Task).IsAssignableFrom(method.ReturnType);
                    var replyType = isTask ? (method.ReturnType.IsGenericType ? method.ReturnType.GetGenericArguments()[0] : typeof(void)) : method.ReturnType;
                    object result;
                    try
                    {
                        // The request is sent and its reply read before the call returns, so a
                        // Task-returning method hands back an already finished task. WCF returns
                        // while the call is still under way.
                        result = Send(method, call.Args, replyType);
                    }
                    catch (Exception e) when (isTask)
                    {
                        var failed = new TaskCompletionSource<object>();
                        failed.SetException(e);
                        return new ReturnMessage(CastTask(failed.Task, replyType), null, 0, call.LogicalCallContext, call);
                    }
                    if (isTask)
                        result = replyType == typeof(void) ? Task.CompletedTask : FromResult(result, replyType);
                    return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
                }
                catch (Exception e)
                {
                    return new ReturnMessage(e, call);
                }
            }

            private object Send(MethodInfo method, object[] args, Type replyType)
            {
                var operation = method.GetCustomAttribute<OperationContractAttribute>();
                var service = _contract.GetCustomAttribute<ServiceContractAttribute>();
                var name = operation?.Name ?? (method.Name.EndsWith("Async") ? method.Name.Substring(0, method.Name.Length - 5) : method.Name);
                XNamespace ns = service?.Namespace ?? "http://tempuri.org/";

                XElement body;
                var parameters = method.GetParameters();
                var contract = parameters.Length == 1 ? parameters[0].ParameterType.GetCustomAttribute<MessageContractAttribute>() : null;
                if (contract != null || (parameters.Length == 1 && parameters[0].ParameterType.GetCustomAttribute<XmlRootAttribute>() != null))
                {
                    if (contract?.WrapperNamespace != null) ns = contract.WrapperNamespace;
                    body = ToElement(ns + (contract?.WrapperName ?? name), args[0]);
                }
                else
                {
                    body = new XElement(ns + name, parameters.Select((p, i) => ToElement(p.Name, args[i])));
                }

                var envelope = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName), new XElement(Soap + "Body", body)));
                var request = (HttpWebRequest)WebRequest.Create(_address);
                request.Method = "POST";
                request.ContentType = "text/xml; charset=utf-8";
                request.Headers["SOAPAction"] = "\"" + (operation?.Action ?? ns.NamespaceName + "/" + name) + "\"";
                var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
                using (var stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);

                string text;
                try
                {
                    using (var response = request.GetResponse())
                    using (var reader = new StreamReader(response.GetResponseStream()))
                        text = reader.ReadToEnd();
                }
                catch (WebException e) when (e.Response != null)
                {
                    using (var reader = new StreamReader(e.Response.GetResponseStream()))
                        text = reader.ReadToEnd();
                    if (!text.Contains("Fault")) throw;
                }

                var reply = XDocument.Parse(text).Descendants().First(e => e.Name.LocalName == "Body").Elements().FirstOrDefault();
                if (reply != null && reply.Name.LocalName == "Fault")
                    throw new FaultException(reply.Elements().FirstOrDefault(e => e.Name.LocalName == "faultstring")?.Value ?? reply.Value);
                if (replyType == typeof(void) || reply == null)
                    return null;
                if (IsSimple(replyType))
                    return FromText(reply.Elements().FirstOrDefault()?.Value, replyType);
                return FromElement(reply, replyType);
            }

            private static XElement ToElement(XName name, object value)
            {
                if (value == null) return new XElement(name);
                var type = value.GetType();
                if (IsSimple(type))
                    return new XElement(name, value is DateTime date ? date.ToString("s", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture));
                if (value is IEnumerable items)
                    return new XElement(name, items.Cast<object>().Select(item => ToElement(item.GetType().Name, item)));
                return new XElement(name, Members(type).Select(m => ToElement(m.Item1, m.Item2.GetValue(value))));
            }

            private static object FromElement(XElement element, Type type)
            {
                if (element == null) return null;
                if (IsSimple(type)) return FromText(element.Value, type);
                if (type.IsArray)
                {
                    var items = element.Elements().Select(e => FromElement(e, type.GetElementType())).ToArray();
                    var array = Array.CreateInstance(type.GetElementType(), items.Length);
                    Array.Copy(items, array, items.Length);
                    return array;
                }
                var instance = Activator.CreateInstance(type);
                foreach (var member in Members(type))
                {
                    var child = element.Elements().FirstOrDefault(e => e.Name.LocalName == member.Item1);
                    if (child != null) member.Item2.SetValue(instance, FromElement(child, member.Item2.Type));
                }
                return instance;
            }

            private static object FromText(string text, Type type)
            {
                if (text == null) return null;
                if (type == typeof(string)) return text;
                var underlying = Nullable.GetUnderlyingType(type) ?? type;
                if (underlying.IsEnum) return Enum.Parse(underlying, text);
                if (underlying == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture);
                return Convert.ChangeType(text, underlying, CultureInfo.InvariantCulture);
            }

            private static bool IsSimple(Type type)
            {
                var underlying = Nullable.GetUnderlyingType(type) ?? type;
                return underlying.IsPrimitive || underlying.IsEnum || underlying == typeof(string) || underlying == typeof(decimal) || underlying == typeof(DateTime);
            }

            /// <summary>Public fields and settable properties, by their message or XML element names.</summary>
            private static Tuple<string, Member>[] Members(Type type)
            {
                var fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => Tuple.Create(ElementName(f), new Member(f)));
                var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<XmlIgnoreAttribute>() == null)
                    .Select(p => Tuple.Create(ElementName(p), new Member(p)));
                return fields.Concat(properties).ToArray();
            }

            private static string ElementName(MemberInfo member)
            {
                var body = member.GetCustomAttribute<MessageBodyMemberAttribute>();
                if (!string.IsNullOrEmpty(body?.Name)) return body.Name;
                var element = member.GetCustomAttribute<XmlElementAttribute>();
                if (!string.IsNullOrEmpty(element?.ElementName)) return element.ElementName;
                return member.Name;
            }

            private static object FromResult(object value, Type type)
            {
                return typeof(Task).GetMethod("FromResult").MakeGenericMethod(type).Invoke(null, new[] { value });
            }

            private static object CastTask(Task<object> task, Type type)
            {
                if (type == typeof(void)) return task;
                var source = Activator.CreateInstance(typeof(TaskCompletionSource<>).MakeGenericType(type));
                source.GetType().GetMethod("SetException", new[] { typeof(Exception) }).Invoke(source, new object[] { task.Exception.InnerException });
                return source.GetType().GetProperty("Task").GetValue(source);
            }
        }

        private sealed class Member
        {
            private readonly FieldInfo _field;
            private readonly PropertyInfo _property;

            public Member(FieldInfo field) { _field = field; }
            public Member(PropertyInfo property) { _property = property; }

            public Type Type => _field?.FieldType ?? _property.PropertyType;
            public object GetValue(object target) => _field != null ? _field.GetValue(target) : _property.GetValue(target);
            public void SetValue(object target, object value) { if (_field != null) _field.SetValue(target, value); else _property.SetValue(target, value); }
        }
    }
}
