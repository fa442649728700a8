using System;
using System.IO;

namespace OCR340Library
{
    public static class LogFile
    {
        // Appends to log.txt in the program's own folder under AppData, named after its executable.
        public static void WriteLog(string message)
        {
            string folder = Path.Combine(GlobalParams.GlobalMemory.AppData, Path.GetFileNameWithoutExtension(GlobalParams.GlobalMemory.AppStartFile));
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }

        public static void WriteLog(string message, Exception ex)
        {
            WriteLog(message + " " + ex);
        }
    }
}
