/*
 * Appends timestamped messages to DorroVo.log in the executing assembly's directory, serializing
 * callers through one shared static lock. Each call opens the file, creating it if absent, moves
 * to its end, writes one line and closes it. Any exception is caught and discarded, so logging
 * failures never reach the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace DorroVo
{
    public class Log
    {
        /// <summary>
        /// Static, so a single lock covers every caller in the process.
        /// </summary>
        private static Object lockObj = new Object();

        public static void Write2Log(string msg)
        {
            lock (lockObj)
            {
                try
                {
                    DateTime dtn = DateTime.Now;
                    // DateTime.ToString uses the current culture's format.
                    msg = dtn.ToString() + " " + msg;
                    string thisproc = Process.GetCurrentProcess().MainModule.FileName;
                    string location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    string logname = location + @"\DorroVo.log";
                    if (!File.Exists(logname))
                    {
                        //create new file
                        using (StreamWriter writer = new StreamWriter(new FileStream(logname, FileMode.Create, FileAccess.Write)))
                        {
                            writer.WriteLine(msg);
                        }

                    }
                    else
                    {
                        //open existing file
                        using (StreamWriter writer = new StreamWriter(new FileStream(logname, FileMode.Open, FileAccess.Write)))
                        {
                            // FileMode.Open starts at position zero, so without this seek the new
                            // message would overwrite the file's opening bytes.
                            writer.BaseStream.Seek(0, SeekOrigin.End);
                            writer.WriteLine(msg);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
