// Stand-in for System.Management (WMI) under Mono, whose own throws NotImplementedException. Only
// the Win32_Printer class is answered, from the printers System.Drawing.Printing lists (CUPS under
// Mono): Name and Default (the system default printer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string className;

        public ManagementObjectSearcher(string queryString)
        {
            var match = Regex.Match(queryString, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                throw new ManagementException("Invalid query: " + queryString);
            }
            className = match.Groups[1].Value;
        }

        public ManagementObjectCollection Get()
        {
            if (!className.Equals("Win32_Printer", StringComparison.OrdinalIgnoreCase))
            {
                throw new ManagementException("Invalid class: " + className);
            }
            var defaultPrinter = new PrinterSettings().PrinterName;
            return new ManagementObjectCollection(PrinterSettings.InstalledPrinters.Cast<string>().Select(name =>
                new ManagementObject(new Dictionary<string, object>
                {
                    { "Name", name },
                    { "Default", name == defaultPrinter },
                })).ToList());
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!properties.TryGetValue(propertyName, out value))
            {
                throw new ManagementException("Not found: " + propertyName);
            }
            return value;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
