// Stand-in for the HR service: SOAP 1.1 over HttpListener at http://127.0.0.1:PORT/MobileServices.svc, answering
// the actions of the MobileServicesInterface contract as the generated WCF client sends them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using System.Linq;
using System.Xml.Linq;

namespace MobileServices
{
    public class Server : IDisposable
    {
        private static readonly XNamespace SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace ServiceNamespace = "http://tempuri.org/";
        private static readonly XNamespace InstanceNamespace = "http://www.w3.org/2001/XMLSchema-instance";
        private const string ActionPrefix = "http://tempuri.org/MobileServicesInterface/";

        private readonly HttpListener CurrentListener = new HttpListener();
        private readonly Operations CurrentOperations;
        private Thread CurrentThread;

        /// <summary>
        /// ClientVersion is the app version the service asks for; null or empty means the app's own version.
        /// The seed is read from SeedData.json beside this assembly.
        /// </summary>
        public Server(int Port, string ClientVersion)
        {
            if (string.IsNullOrEmpty(ClientVersion))
            {
                ClientVersion = typeof(MivaDex.BaseSharedLibrary).Assembly.GetName().Version.ToString();
            }
            string SeedFile = Path.Combine(Path.GetDirectoryName(typeof(Server).Assembly.Location), "SeedData.json");
            CurrentOperations = new Operations(new Store(SeedFile), ClientVersion);
            CurrentListener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
        }

        public void Start()
        {
            CurrentListener.Start();
            CurrentThread = new Thread(Listen);
            CurrentThread.IsBackground = true;
            CurrentThread.Start();
        }

        public void Stop()
        {
            if (CurrentListener.IsListening)
            {
                CurrentListener.Stop();
            }
        }

        public void Dispose()
        {
            Stop();
            CurrentListener.Close();
        }

        private void Listen()
        {
            while (CurrentListener.IsListening)
            {
                HttpListenerContext oContext;
                try
                {
                    oContext = CurrentListener.GetContext();
                }
                catch (Exception)
                {
                    // Stop or Close ends the wait.
                    return;
                }
                ThreadPool.QueueUserWorkItem(o => Answer(oContext));
            }
        }

        private void Answer(HttpListenerContext oContext)
        {
            try
            {
                if (!oContext.Request.Url.AbsolutePath.Equals("/MobileServices.svc", StringComparison.OrdinalIgnoreCase))
                {
                    Write(oContext, 404, "text/plain", "Not found. The service is at /MobileServices.svc");
                    return;
                }
                if (oContext.Request.HttpMethod != "POST")
                {
                    Write(oContext, 405, "text/plain", "The service answers SOAP 1.1 POST requests.");
                    return;
                }
                string Body;
                using (StreamReader oReader = new StreamReader(oContext.Request.InputStream, oContext.Request.ContentEncoding ?? Encoding.UTF8))
                {
                    Body = oReader.ReadToEnd();
                }
                string Operation;
                Dictionary<string, object> Parts;
                string Problem = ReadCall(Body, oContext.Request.Headers["SOAPAction"], out Operation, out Parts);
                if (Problem != null)
                {
                    Write(oContext, 500, "text/xml; charset=utf-8", Fault("s:Client", Problem));
                    return;
                }
                byte[] Result = CurrentOperations.Run(Operation, Parts);
                Write(oContext, 200, "text/xml; charset=utf-8", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + Operation + "Response xmlns=\"http://tempuri.org/\"><" + Operation + "Result>" + Convert.ToBase64String(Result) + "</" + Operation + "Result></" + Operation + "Response></s:Body></s:Envelope>");
            }
            catch (Exception oException)
            {
                try
                {
                    Write(oContext, 500, "text/xml; charset=utf-8", Fault("s:Server", oException.Message));
                }
                catch (Exception)
                {
                    // The client has gone.
                }
            }
        }

        /// <summary>
        /// Reads the operation and its parameters from a SOAP 1.1 envelope; answers what is wrong with it, or null.
        /// </summary>
        private static string ReadCall(string Body, string SoapAction, out string Operation, out Dictionary<string, object> Parts)
        {
            Operation = null;
            Parts = new Dictionary<string, object>();
            XElement oCall;
            try
            {
                XElement oBody = XDocument.Parse(Body).Root.Element(SoapNamespace + "Body");
                oCall = oBody == null ? null : oBody.Elements().FirstOrDefault();
            }
            catch (XmlException oException)
            {
                return "The request is not XML: " + oException.Message;
            }
            if (oCall == null || oCall.Name.Namespace != ServiceNamespace)
            {
                return "The request is not a SOAP 1.1 envelope with a call of the service contract in its body.";
            }
            Operation = oCall.Name.LocalName;
            string[] Parameters = Operations.Parameters(Operation);
            if (Parameters == null)
            {
                return "The service has no operation " + Operation + ".";
            }
            SoapAction = (SoapAction ?? string.Empty).Trim().Trim('"');
            if (SoapAction != string.Empty && SoapAction != ActionPrefix + Operation)
            {
                return "The SOAPAction " + SoapAction + " does not match the operation " + Operation + ".";
            }
            foreach (string Parameter in Parameters)
            {
                XElement oPart = oCall.Element(ServiceNamespace + Parameter);
                if (oPart == null)
                {
                    return "The call " + Operation + " lacks its parameter " + Parameter + ".";
                }
                try
                {
                    if ((string)oPart.Attribute(InstanceNamespace + "nil") == "true")
                    {
                        Parts[Parameter] = null;
                    }
                    else if (Parameter == "Date")
                    {
                        Parts[Parameter] = DateTime.SpecifyKind(XmlConvert.ToDateTime(oPart.Value, XmlDateTimeSerializationMode.RoundtripKind), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        Parts[Parameter] = Convert.FromBase64String(oPart.Value);
                    }
                }
                catch (FormatException)
                {
                    return "The parameter " + Parameter + " of " + Operation + " is not well formed.";
                }
            }
            return null;
        }

        private static string Fault(string Code, string Message)
        {
            return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault><faultcode>" + Code + "</faultcode><faultstring xml:lang=\"en-US\">" + SecurityElement.Escape(Message) + "</faultstring></s:Fault></s:Body></s:Envelope>";
        }

        private static void Write(HttpListenerContext oContext, int StatusCode, string ContentType, string Text)
        {
            byte[] Data = Encoding.UTF8.GetBytes(Text);
            oContext.Response.StatusCode = StatusCode;
            oContext.Response.ContentType = ContentType;
            oContext.Response.ContentLength64 = Data.Length;
            oContext.Response.OutputStream.Write(Data, 0, Data.Length);
            oContext.Response.OutputStream.Close();
        }
    }
}
