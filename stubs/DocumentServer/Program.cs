// Stand-in for the document server that TalveTec pulls signed documents from, which can't be had
// here. It serves the four calls TalveTec makes, for one user, from the documents in one folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DocumentServer
{
    class Program
    {
        /// <summary>
        /// Arguments: port, user name, password, organisation code, documents folder. The folder
        /// holds the files and documents.json, an array of entries with the fields TalveTec reads
        /// (document_id, document_name, is_exception, exception_message, metadatas) and "file", the
        /// name of the entry's file in the folder.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 5)
            {
                Console.WriteLine("Usage: DocumentServer.exe <port> <user> <password> <organization code> <documents folder>");
                return 1;
            }

            string baseUrl = "http://+:" + args[0];
            string folder = args[4];
            JArray documents = JArray.Parse(File.ReadAllText(Path.Combine(folder, "documents.json")));
            var tokens = new HashSet<string>();
            var pulled = new HashSet<int>();

            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl + "/");
            listener.Start();
            Console.WriteLine("Listening on " + baseUrl);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                HttpListenerResponse response = context.Response;
                string path = request.Url.AbsolutePath.TrimEnd('/');
                byte[] body = new byte[0];

                if (path == "/api/user/login" && request.HttpMethod == "POST")
                {
                    JObject login = JObject.Parse(new StreamReader(request.InputStream).ReadToEnd());
                    if ((string)login["username"] == args[1] && (string)login["password"] == args[2] && (string)login["organizationCode"] == args[3])
                    {
                        string token = Guid.NewGuid().ToString("N");
                        tokens.Add(token);
                        body = Json(new JObject { ["token"] = token, ["url"] = "http://" + request.Url.Authority + "/api", ["mode"] = "production" });
                    }
                    else
                        response.StatusCode = 401;
                }
                else if (!tokens.Contains((request.Headers["Authorization"] ?? "").Replace("Bearer ", "")))
                    response.StatusCode = 401;
                else if (path == "/api/document/signed")
                    body = Json(new JArray(documents.Where(d => !pulled.Contains((int)d["document_id"]))));
                else
                {
                    int.TryParse(request.QueryString["document_id"], out int id);
                    JToken document = documents.FirstOrDefault(d => (int)d["document_id"] == id);
                    string file = document == null ? null : Path.Combine(folder, (string)document["file"]);
                    if (file == null || !File.Exists(file))
                        response.StatusCode = 404;
                    else if (path == "/api/document/download")
                        body = File.ReadAllBytes(file);
                    else if (path == "/api/document/pull")
                        pulled.Add(id);
                    else
                        response.StatusCode = 404;
                }

                Console.WriteLine(request.HttpMethod + " " + request.Url.PathAndQuery + " " + response.StatusCode);
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
        }

        private static byte[] Json(JToken value)
        {
            return Encoding.UTF8.GetBytes(value.ToString(Formatting.None));
        }
    }
}
