// Stand-in for the native OESIS framework and the Windows Update Agent that it drives, neither of
// which can be had here. It reads the machine's state from an XML file (machine.xml beside this
// file is a sample) and writes back what the program changes, as a machine keeps it.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace OESIS
{
    /// <summary>
    /// The framework's calls: start, find a product by name, and one call for every method. Each
    /// returns 0 on success and 1 on failure. Replies are records [key="value",key="value",].
    /// </summary>
    public static class Framework
    {
        private static readonly string[] m_PatchKeys =
            { "Product", "KBArticleID", "Title", "Severity", "BulletinID", "URLInfo", "Category" };
        private static string m_Path;
        private static XDocument m_Machine;

        /// <summary>
        /// Reads the machine file named by OESIS_MACHINE, else machine.xml beside the program.
        /// </summary>
        public static int Setup()
        {
            m_Path = Environment.GetEnvironmentVariable("OESIS_MACHINE");
            if (string.IsNullOrEmpty(m_Path))
                m_Path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "machine.xml");
            m_Machine = File.Exists(m_Path) ? XDocument.Load(m_Path) : null;
            return (m_Machine == null ? 1 : 0);
        }

        public static int FindProduct(string name, ref int productId, ref string productName)
        {
            XElement product = Product(p => (string)p.Attribute("name") == name);
            if (product == null)
                return (1);
            productId = (int)product.Attribute("id");
            productName = name;
            return (0);
        }

        /// <summary>
        /// Methods: 4 reads Automatic Updates, 5 sets it to param; 6 reads the update server in
        /// use, 7 chooses the Microsoft server (param 1) or the default one (param 0); 8 detects
        /// the missing patches, 12 the installed ones.
        /// </summary>
        public static int Invoke(int productId, int category, int method, int param, ref string result,
            ref long lastScanTime, ref int updateNeeded, ref string productName)
        {
            XElement product = Product(p => (int)p.Attribute("id") == productId);
            if (product == null)
                return (1);
            productName = (string)product.Attribute("name");
            XElement machine = m_Machine.Root;
            switch (method)
            {
                case 5:
                    machine.SetAttributeValue("autoUpdate", param);
                    m_Machine.Save(m_Path);
                    goto case 4;
                case 4:
                    result = Record(machine, new[] { "autoUpdate" }, new[] { "enabled" });
                    return (0);
                case 7:
                    machine.SetAttributeValue("useMicrosoft", param);
                    m_Machine.Save(m_Path);
                    goto case 6;
                case 6:
                    bool bMicrosoft = (string)machine.Attribute("useMicrosoft") == "1"
                        || string.IsNullOrEmpty((string)machine.Attribute("adminServer"));
                    result = Record(machine, new[] { bMicrosoft ? "microsoftServer" : "adminServer" },
                        new[] { "server" });
                    return (0);
                case 8:
                case 12:
                    string installed = (method == 12) ? "1" : "0";
                    result = string.Concat(machine.Elements("patch")
                        .Where(p => (string)p.Attribute("installed") == installed)
                        .Select(p => Record(p, m_PatchKeys, m_PatchKeys)));
                    updateNeeded = machine.Elements("patch").Any(p => (string)p.Attribute("installed") == "0") ? 1 : 0;
                    lastScanTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    return (0);
            }
            return (1);
        }

        private static XElement Product(Func<XElement, bool> match)
        {
            return (m_Machine == null ? null : m_Machine.Root.Elements("product").FirstOrDefault(match));
        }

        /// <summary>
        /// One record of the element's attributes, each written under the key at the same index.
        /// </summary>
        private static string Record(XElement element, string[] attributes, string[] keys)
        {
            return ("[" + string.Concat(attributes.Select((a, i) =>
                keys[i] + "=\"" + (string)element.Attribute(a) + "\",")) + "]");
        }
    }
}
