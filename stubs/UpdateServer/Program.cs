// Stand-in for the maker's web server (the version web service and the download site).
// A small HTTP server on 127.0.0.1 that the launcher reaches as its HTTP proxy, so request lines
// carry absolute URLs. Usage: UpdateServer.exe PORT VERSIONS_FILE PACKAGE_FOLDER (PORT 0 picks a
// free port; the first line printed names it).
//   POST .../czrlottery.asmx with a SOAP 1.1 GetVer request: the version that VERSIONS_FILE
//     (one name=version a line, read on every request) gives for the soft name; else a SOAP fault.
//   GET .../Download/softupdate/updateZL35D.exe: that file from PACKAGE_FOLDER.
//   Anything else: 404.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace UpdateServer
{
    class Program
    {
        static string versionsFile;
        static string packageFolder;

        static void Main(string[] args)
        {
            versionsFile = args[1];
            packageFolder = args[2];
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    string[] head = ReadHead(stream).Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] requestLine = head[0].Split(' ');
                    int length = 0;
                    foreach (string line in head)
                    {
                        int colon = line.IndexOf(':');
                        if (colon < 0) continue;
                        string name = line.Substring(0, colon).Trim().ToLowerInvariant();
                        string value = line.Substring(colon + 1).Trim();
                        // The body length comes only from Content-Length, so a chunked request
                        // body is not read, though an HTTP/1.1 server must accept one.
                        if (name == "content-length") length = int.Parse(value);
                    }
                    byte[] body = new byte[length];
                    for (int read = 0; read < length; )
                    {
                        int n = stream.Read(body, read, length - read);
                        if (n == 0) throw new IOException("connection closed");
                        read += n;
                    }
                    string path = requestLine[1].StartsWith("/") ? requestLine[1] : new Uri(requestLine[1]).AbsolutePath;
                    Console.WriteLine(requestLine[0] + " " + requestLine[1]);

                    if (requestLine[0] == "POST" && path.EndsWith("/czrlottery.asmx", StringComparison.OrdinalIgnoreCase))
                    {
                        AnswerGetVer(stream, Encoding.UTF8.GetString(body));
                    }
                    else if (requestLine[0] == "GET" && path.EndsWith("/Download/softupdate/updateZL35D.exe", StringComparison.OrdinalIgnoreCase)
                        && File.Exists(Path.Combine(packageFolder, "updateZL35D.exe")))
                    {
                        Respond(stream, "200 OK", "application/octet-stream", File.ReadAllBytes(Path.Combine(packageFolder, "updateZL35D.exe")));
                    }
                    else
                    {
                        Respond(stream, "404 Not Found", "text/plain", Encoding.ASCII.GetBytes("not found"));
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
        }

        static void AnswerGetVer(Stream stream, string request)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("t", "http://tempuri.org/");
            XmlNode softName = doc.SelectSingleNode("//t:GetVer/*", ns);
            string name = softName == null ? "" : softName.InnerText.Trim();
            string version = null;
            foreach (string line in File.ReadAllLines(versionsFile))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && line.Substring(0, eq).Trim() == name) version = line.Substring(eq + 1).Trim();
            }
            string inner = version == null
                ? "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown soft name: " + SecurityElement.Escape(name) + "</faultstring></soap:Fault>"
                : "<GetVerResponse xmlns=\"http://tempuri.org/\"><GetVerResult>" + SecurityElement.Escape(version) + "</GetVerResult></GetVerResponse>";
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + inner + "</soap:Body></soap:Envelope>";
            Respond(stream, version == null ? "500 Internal Server Error" : "200 OK", "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(envelope));
        }

        static string ReadHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0) throw new IOException("connection closed");
                head.Append((char)b);
            }
            return head.ToString();
        }

        static void Respond(Stream stream, string status, string contentType, byte[] body)
        {
            Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + contentType
                + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
            Write(stream, body);
        }

        static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }
}
