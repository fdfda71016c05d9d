using System;
using System.Management;

namespace printmeikai1
{
    class Program
    {
        static void Main()
        {
            const string printerName = "CubePDF";

            // Queries WMI for every installed printer, so the loop below can find the target by
            // name.
            ManagementObjectSearcher printerSearcher = new ManagementObjectSearcher("Select * from Win32_Printer");
            ManagementObjectCollection printerCollection = printerSearcher.Get();

            foreach (ManagementObject printer in printerCollection)
            {
                // The comparison is exact and case-sensitive; if no printer matches, the loop ends
                // without error and the default stays unchanged.
                if ((string)printer["Name"] == printerName)
                {
                    ManagementBaseObject outParams = printer.InvokeMethod("SetDefaultPrinter", null, null);
                    // A nonzero returnValue means WMI reported failure, so an exception ends the
                    // program.
                    if ((uint)outParams["returnValue"] != 0)
                    {
                        throw new Exception("失敗しました。");
                    }
                }
            }

        }
    }
}
