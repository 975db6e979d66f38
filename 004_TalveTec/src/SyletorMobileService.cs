/*
 * Talks to the document server's HTTP API through one lazily created instance, so the base
 * address, token and server mode that login stores reach every later request. The login address is
 * validated first, then authentication swaps in the token, API base and mode from the reply.
 * Listing, download and pull each build their own HttpClient with a Bearer header and a user agent
 * carrying the assembly version, block on the result, and pass the machine's host name as the
 * extra query value. Downloads write to disk under a lock because Program runs them in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Net.Http.Headers;
using System.Reflection;
using Newtonsoft.Json;
using TalveTec.Models;
using System.Net;
using System.Diagnostics;

namespace TalveTec
{
    public class SyletorMobileService
    {
        private static SyletorMobileService _mInstance;
        private string _mAccessToken;

        private string _mBaseServerUrl;
        private string _mServerMode;
        private readonly string _mLoginUrl = "api/user/login";
        private readonly string _mGetSignedDocuments = "api/document/signed";
        /// <summary>
        /// Filled by string.Format with the document id as {0} and the host name as {1}.
        /// </summary>
        private readonly string _mDownloadDocument = "api/document/download?document_id={0}&revision=2&extra={1}";
        private readonly string _mPullDocument = "api/document/pull?document_id={0}&extra={1}";

        private readonly string _mUserAgent = "SyletorMobileDocumentPuller";
        private readonly string _mVersion = "NA";
        /// <summary>
        /// Guards the file-writing block of DownloadDocument so the existence check and writes of
        /// parallel downloads don't interleave.
        /// </summary>
        private object _mLockObject = new object();


        private SyletorMobileService()
        {
            // The running assembly's ProductVersion replaces the NA default and goes into every
            // User-Agent header.
            _mVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
        }

        public static SyletorMobileService GetInstance()
        {
            _mInstance = _mInstance ?? new SyletorMobileService();
            return _mInstance;
        }

        public void SetServerUrl(string serverUrl)
        {
            try
            {
                // Empty input and any string Uri can't parse both end as the same Invalid URL!
                // exception.
                if (string.IsNullOrEmpty(serverUrl))
                {
                    throw new Exception();
                }
                var validUrl = new Uri(serverUrl);

            }
            catch
            {
                throw new Exception("Invalid URL!");
            }

            _mBaseServerUrl = serverUrl.TrimEnd('/');
        }

        public void Authenticate(string username, string password, int organizationCode)
        {
            try
            {
                // Serialized as username, password, source and organizationCode, with source fixed
                // to Cli.
                var content = new StringContent(JsonConvert.SerializeObject(new { username, password, source = "Cli", organizationCode = organizationCode }), Encoding.UTF8, "application/json");

                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = client.PostAsync($"{_mBaseServerUrl}/{_mLoginUrl}", content).Result;

                    // Any non-success status, e.g. 401, becomes error code 101 without reading the
                    // body.
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new Exception("User Authentication failed – Check your user role if user exist – Error Code 101");
                    }

                    var model = JsonConvert.DeserializeObject<LoginResultTo>(response.Content.ReadAsStringAsync().Result);
                    _mAccessToken = model.AccessToken;
                    // Only the path loses "/api", so a host such as api.example.com stays whole.
                    var apiUrl = new Uri(model.ServerAPIUrl);
                    _mBaseServerUrl = apiUrl.GetLeftPart(UriPartial.Authority) + apiUrl.AbsolutePath.Replace("/api", "").TrimEnd('/');
                    _mServerMode = model.ServerMode;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<DocumentTo> GetSignedDocuments()
        {
            var userExtra = System.Net.Dns.GetHostName();
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _mAccessToken);
                httpClient.DefaultRequestHeaders.UserAgent.Add(new System.Net.Http.Headers.ProductInfoHeaderValue(_mUserAgent, _mVersion));

                using (HttpClient client = httpClient)
                {
                    // GetStringAsync throws on a non-success status, and .Result wraps that in an
                    // AggregateException whose message Program prints.
                    var model = client.GetStringAsync($"{_mBaseServerUrl}/{_mGetSignedDocuments}/?extra=" + userExtra).Result;
                    return JsonConvert.DeserializeObject<List<DocumentTo>>(model);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DownloadDocument(DocumentTo documentTo, string pathToSave)
        {
            var userExtra = System.Net.Dns.GetHostName();

            // Checked per document, so a missing folder makes each document fail with code 104 in
            // Program.
            if (!Directory.Exists(pathToSave))
            {
                throw new Exception("Directory not exist!");
            }

            HttpClient httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _mAccessToken);
            httpClient.DefaultRequestHeaders.UserAgent.Add(new System.Net.Http.Headers.ProductInfoHeaderValue(_mUserAgent, _mVersion));
            using (HttpClient client = httpClient)
            {
                var data = client.GetByteArrayAsync($"{ _mBaseServerUrl}/{string.Format(_mDownloadDocument, documentTo.DocumentId, userExtra)}").Result;
                if (data == null)
                {
                    throw new Exception("Something went wrong with the download process");
                }

                lock (_mLockObject)
                {
                    // The base gets a trailing separator so the prefix test below can't accept a
                    // sibling, e.g. C:\Docs2\a.pdf against C:\Docs\.
                    var baseFullPath = Path.GetFullPath(pathToSave);
                    if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseFullPath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                    {
                        baseFullPath += Path.DirectorySeparatorChar;
                    }

                    // GetFullPath collapses .. segments, so a name like ..\x.pdf resolves outside
                    // the base and is refused.
                    var pathFileToSave = Path.GetFullPath(System.IO.Path.Combine(pathToSave, documentTo.DocumentName));
                    if (!pathFileToSave.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new Exception("Invalid document name!");
                    }

                    if (System.IO.File.Exists(pathFileToSave))
                    {
                        // An existing file is kept and the new one gets the id appended, e.g.
                        // report.pdf with id 42 becomes report_42.pdf.
                        pathFileToSave = System.IO.Path.Combine(Path.GetDirectoryName(pathFileToSave), $"{Path.GetFileNameWithoutExtension(pathFileToSave)}_{documentTo.DocumentId}{Path.GetExtension(pathFileToSave)}");
                    }

                    System.IO.File.WriteAllBytes(pathFileToSave, data);

                    // Side files take the final name's stem, so report_42.pdf gets report_42.ERR
                    // and report_42.metadata.json.
                    if (documentTo.IsException)
                    {
                        System.IO.File.WriteAllText(System.IO.Path.Combine(Path.GetDirectoryName(pathFileToSave), Path.GetFileNameWithoutExtension(pathFileToSave)) + ".ERR", documentTo.ExceptionMessage);
                    }

                    if (documentTo.Metadatas != null && documentTo.Metadatas.Length > 0)
                    {
                        System.IO.File.WriteAllText(System.IO.Path.Combine(Path.GetDirectoryName(pathFileToSave), Path.GetFileNameWithoutExtension(pathFileToSave)) + ".metadata.json", JsonConvert.SerializeObject(documentTo.Metadatas));
                    }
                }
            }
        }

        public void PullDocument(DocumentTo documentTo)
        {
            var userExtra = System.Net.Dns.GetHostName();
            // With the handler's cookie handling off, the Cookie header added below is sent as
            // written.
            HttpClient httpClient = new HttpClient(new HttpClientHandler { UseCookies = false });
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _mAccessToken);
            httpClient.DefaultRequestHeaders.UserAgent.Add(new System.Net.Http.Headers.ProductInfoHeaderValue(_mUserAgent, _mVersion));
            using (HttpClient client = httpClient)
            {
                client.DefaultRequestHeaders.Add("Cookie", "server_mode=" + _mServerMode);
                // GetAsync throws only on transport failures and the response isn't read, so a
                // refused pull isn't reported.
                client.GetAsync($"{_mBaseServerUrl}/{string.Format(_mPullDocument, documentTo.DocumentId, userExtra)}").Wait(); ;
            }
        }
    }
}
