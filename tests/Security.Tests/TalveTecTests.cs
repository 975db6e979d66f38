using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Security.Tests
{
    public class TalveTecTests
    {
        /// <summary>
        /// Starts the document server stand-in on a free loopback port over the given documents; the
        /// caller kills it.
        /// </summary>
        private static Process StartServer(string documentsJson, out string url, params string[] files)
        {
            string folder = Runner.NewFolder();
            File.WriteAllText(Path.Combine(folder, "documents.json"), documentsJson);
            foreach (string file in files)
                File.WriteAllText(Path.Combine(folder, file), "content of " + file);

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port;

            var server = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(Runner.BinDir, "DocumentServer.exe")}\" {port} alice secret 15000 \"{folder}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            Assert.StartsWith("Listening", server.StandardOutput.ReadLine());
            server.StandardOutput.ReadToEndAsync();
            return server;
        }

        private static (int Code, string Output) Talvetec(params string[] args)
        {
            return Runner.Run("TalveTec.exe", Runner.BinDir, null, args);
        }

        [Fact]
        public void TestModeLogsInAndLists()
        {
            var server = StartServer("[]", out string url);
            var run = Talvetec("test", url, "alice", "secret", "15000", Runner.NewFolder());
            // Reached as api.example through the proxy setting, the server answers an API URL whose
            // host starts with "api".
            var apiHost = Runner.Run("TalveTec.exe", Runner.BinDir, new[] { "http_proxy", url }, "test", url.Replace("127.0.0.1", "api.example"), "alice", "secret", "15000", Runner.NewFolder());
            server.Kill();
            Assert.Equal(0, run.Code);
            Assert.Equal("200", run.Output.Trim());
            Assert.Equal("200", apiHost.Output.Trim());
        }

        [Fact]
        public void RunDownloadsEveryDocumentWithSideFilesThenFindsNothingLeft()
        {
            string json = @"[
                { 'document_id': 1, 'document_name': 'a.pdf', 'file': 'a1.pdf' },
                { 'document_id': 2, 'document_name': 'a.pdf', 'file': 'a2.pdf' },
                { 'document_id': 3, 'document_name': 'err.pdf', 'file': 'err.pdf', 'is_exception': true, 'exception_message': 'bad stamp' },
                { 'document_id': 4, 'document_name': 'meta.pdf', 'file': 'meta.pdf',
                  'metadatas': [ { 'metadata_key': 'case', 'metadata_value': '77' } ] } ]";
            string target = Runner.NewFolder();
            var server = StartServer(json, out string url, "a1.pdf", "a2.pdf", "err.pdf", "meta.pdf");
            var run = Talvetec("run", url, "alice", "secret", "15000", target + "/");
            var again = Talvetec("run", url, "alice", "secret", "15000", target);
            server.Kill();
            Assert.Contains("4 Documents found", run.Output);
            Assert.Contains("There is no documents to pull at the moment", again.Output);

            Assert.StartsWith("content of a", File.ReadAllText(Path.Combine(target, "a.pdf")));
            Assert.True(File.Exists(Path.Combine(target, "a_1.pdf")) || File.Exists(Path.Combine(target, "a_2.pdf")));
            Assert.Equal("content of err.pdf", File.ReadAllText(Path.Combine(target, "err.pdf")));
            Assert.Equal("bad stamp", File.ReadAllText(Path.Combine(target, "err.ERR")));
            Assert.Contains("\"metadata_value\":\"77\"", File.ReadAllText(Path.Combine(target, "meta.metadata.json")));
            Assert.Equal(6, Directory.GetFiles(target).Length);
        }

        [Fact]
        public void ErrorsArePrinted()
        {
            var run = Talvetec("test", "http://127.0.0.1:1");
            Assert.Equal(1, run.Code);
            Assert.StartsWith("Usage: TalveTec.exe <test/run>", run.Output);

            Assert.Contains("Invalid URL!", Talvetec("test", "not a url", "alice", "secret", "15000", "x").Output);

            string json = @"[
                { 'document_id': 1, 'document_name': '../escape.pdf', 'file': 'escape.pdf' },
                { 'document_id': 2, 'document_name': 'gone.pdf', 'file': 'gone.pdf' } ]";
            string target = Runner.NewFolder();
            var server = StartServer(json, out string url, "escape.pdf");
            string refused = Talvetec("test", url, "alice", "wrong", "15000", target).Output;
            string illegal = Talvetec("run", url, "alice", "secret", "15000", target + "|x").Output;
            run = Talvetec("run", url, "alice", "secret", "15000", target);
            server.Kill();
            Assert.Contains("Error Code 101", refused);
            Assert.Contains("Error Code 103", illegal);
            Assert.Contains("Error Code 104 – Could not download file: ../escape.pdf", run.Output);
            Assert.Contains("Error Code 104 – Could not download file: gone.pdf", run.Output);
            Assert.Empty(Directory.GetFiles(target));
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(target), "escape.pdf")));
        }
    }
}
