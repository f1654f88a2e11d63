// Stands in for the wholesaler's Veldazo web services, which can't be had: the Trade Desktop's calls, served from PostgreSQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using Veldazo;

namespace VeldazoServer
{
    /// <summary>
    /// The HTTP side of the stand-in server: one POST of a ServiceCall to /VeldazoService is answered by
    /// one ServiceReply; GET /export/name serves a file the server wrote into its export folder.
    /// </summary>
    internal static class Program
    {
        private static readonly XmlSerializer CallSerializer = new XmlSerializer(typeof(ServiceCall));
        private static readonly XmlSerializer ReplySerializer = new XmlSerializer(typeof(ServiceReply));

        public static int Port;
        public static string ConnectionString;
        public static string ExportFolder;

        public static string BaseAddress
        {
            get { return "http://127.0.0.1:" + Port.ToString(CultureInfo.InvariantCulture) + "/"; }
        }

        private static int Main()
        {
            try
            {
                Port = int.Parse(Setting("VELDAZO_PORT", "8085"), CultureInfo.InvariantCulture);
                ConnectionString = Setting("VELDAZO_CONNECTION", "Host=127.0.0.1;Username=veldazo;Password=veldazo");
                ExportFolder = Setting("VELDAZO_EXPORT", Path.Combine(Path.GetTempPath(), "veldazo-export"));
                Directory.CreateDirectory(ExportFolder);

                HttpListener listener = new HttpListener();
                listener.Prefixes.Add(BaseAddress);
                listener.Start();

                Console.WriteLine("Veldazo stand-in server on " + BaseAddress + "VeldazoService, export folder " + ExportFolder);

                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(delegate { Handle(context); });
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Veldazo stand-in server stopped: " + e.Message);
                return 1;
            }
        }

        private static string Setting(string name, string defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(name);

            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        private static void Handle(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath;

                if (context.Request.HttpMethod == "POST" && path == "/VeldazoService")
                {
                    HandleCall(context);
                }
                else if (context.Request.HttpMethod == "GET" && path.StartsWith("/export/", StringComparison.Ordinal))
                {
                    HandleExport(context, Uri.UnescapeDataString(path.Substring("/export/".Length)));
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            finally
            {
                try
                {
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // The client went away.
                }
            }
        }

        private static void HandleCall(HttpListenerContext context)
        {
            ServiceReply reply = new ServiceReply();
            string method = "?";

            try
            {
                ServiceCall call = (ServiceCall)CallSerializer.Deserialize(context.Request.InputStream);
                method = call.Method;
                Services.Dispatch(call, reply);
            }
            catch (Exception e)
            {
                reply = new ServiceReply();
                reply.Error = e.Message;
            }

            Console.WriteLine(method + (reply.Error == null ? "" : ": " + reply.Error));

            using (MemoryStream buffer = new MemoryStream())
            {
                ReplySerializer.Serialize(buffer, reply);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = buffer.Length;
                buffer.Position = 0;
                buffer.CopyTo(context.Response.OutputStream);
            }
        }

        private static void HandleExport(HttpListenerContext context, string name)
        {
            string file = Path.Combine(ExportFolder, Path.GetFileName(name));

            if (Path.GetFileName(name).Length == 0 || !File.Exists(file))
            {
                context.Response.StatusCode = 404;
                return;
            }

            using (FileStream stream = File.OpenRead(file))
            {
                context.Response.ContentType = "application/octet-stream";
                context.Response.ContentLength64 = stream.Length;
                stream.CopyTo(context.Response.OutputStream);
            }
        }
    }
}
