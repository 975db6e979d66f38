// Stand-in for the program that calls ProxiesApp. It creates the eight named events ProxiesApp
// reports through, runs ProxiesApp.exe's Main in this process (named events are per-process under
// Mono) with the arguments it was given, and prints which event was set and the exit code.
using System;
using System.IO;
using System.Threading;

namespace ProxiesCaller
{
    class Program
    {
        static int Main(string[] args)
        {
            string[] names = { "SuccessSignEvent", "NoLibraryEvent", "WrongPDFEvent", "NoCertificateEvent",
                "FailSignEvent", "WrongPinEvent", "NoSmartCardEvent", "LockedCardEvent" };
            var events = new EventWaitHandle[names.Length];
            for (int i = 0; i < names.Length; i++)
                events[i] = new EventWaitHandle(false, EventResetMode.ManualReset, names[i]);

            int code = AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProxiesApp.exe"), args);

            for (int i = 0; i < names.Length; i++)
                if (events[i].WaitOne(0))
                    Console.WriteLine(names[i]);
            Console.WriteLine("Exit code: " + code);
            return code;
        }
    }
}
