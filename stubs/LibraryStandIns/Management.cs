// Stand-in for System.Management (WMI), whose Mono build throws NotImplementedException on every
// query. It answers a query's WMI class with the instances listed under that class name in a
// machine-description file: the path in the environment variable GREENCALCULATOR_MACHINE, by
// default machine.json beside the program (a laptop).
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        /// <summary>
        /// The scope (a WMI namespace such as root\WMI) is not needed: class names are unique in
        /// the description file.
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString) : this(queryString)
        {
        }

        public ManagementObjectCollection Get()
        {
            string className = Regex.Match(query, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            string path = Environment.GetEnvironmentVariable("GREENCALCULATOR_MACHINE");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "machine.json");

            var machine = JObject.Parse(File.ReadAllText(path));
            var instances = machine[className] as JArray ?? new JArray();
            return new ManagementObjectCollection(instances.OfType<JObject>().Select(o => new ManagementObject(o)).ToList());
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator() => objects.GetEnumerator();
    }

    public class ManagementObject
    {
        private readonly JObject properties;

        internal ManagementObject(JObject properties)
        {
            this.properties = properties;
        }

        /// <summary>A property missing from the description reads as null, as an unset WMI property does.</summary>
        public object this[string propertyName] => (properties[propertyName] as JValue)?.Value;
    }
}
