// Stand-in for Windows' WMI off Windows: the printers are the lines of printers.txt,
// and SetDefaultPrinter writes the name to default-printer.txt, or answers 5 (access denied).
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    /// <summary>
    /// Imitates WMI printer queries, but unlike the real classes, the searcher ignores its query
    /// string, and InvokeMethod ignores the method name and its parameters.
    /// </summary>
    public class ManagementBaseObject : Dictionary<string, object> { }

    public class ManagementObject : ManagementBaseObject
    {
        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, object options)
        {
            uint returnValue = 0;
            try { File.WriteAllText("default-printer.txt", (string)this["Name"]); }
            catch (UnauthorizedAccessException) { returnValue = 5; }
            return new ManagementBaseObject { ["returnValue"] = returnValue };
        }
    }

    public class ManagementObjectCollection : List<ManagementObject> { }

    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string queryString) { }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection collection = new ManagementObjectCollection();
            foreach (string line in File.ReadAllLines("printers.txt"))
                collection.Add(new ManagementObject { ["Name"] = line });
            return collection;
        }
    }
}
