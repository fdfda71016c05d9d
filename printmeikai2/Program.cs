/*
 * Reads a printer name from the first line of a text file, then uses WMI to search the installed
 * printers and make the one with that exact name the Windows default, throwing if the call reports
 * failure.
 */
using System;
using System.IO;
using System.Management;

namespace printmeikai2
{
    class Program
    {
        static void Main()
        {
            StreamReader sr = new StreamReader(@"C:\printselect\test.txt");

            // Only the first line is used; an empty file makes ReadLine return null, so the
            // Replace below throws.
            string line = sr.ReadLine();

            string printerName = line.Replace(System.Environment.NewLine, "");

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_Printer");
            ManagementObjectCollection collection = searcher.Get();

            foreach (ManagementObject printer in collection)
            {
                // The name must match exactly and case-sensitively; with no match nothing changes.
                if ((string)printer["Name"] == printerName)
                {
                    ManagementBaseObject returnBase = printer.InvokeMethod("SetDefaultPrinter", null, null);
                    // Any nonzero WMI return code counts as failure.
                    if ((uint)returnBase["returnValue"] != 0)
                    {
                        throw new Exception("失敗しました。");
                    }
                }
            }
        }
    }
}
