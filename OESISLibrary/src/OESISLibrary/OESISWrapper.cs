using System.Security.Cryptography;
using System.Xml.Serialization;

namespace OESISLibrary
{
    public class OESISWrapper
    {
        /// <summary>
        /// Every new instance runs the native initialization once more.
        /// </summary>
        public OESISWrapper()
        {
            Module1.OESISInit();
        }

        private static System.Threading.Mutex m_SingleInstance;

        /// <summary>
        /// True for the first running instance, false while another holds the named mutex; the
        /// first instance keeps it for the life of the process.
        /// </summary>
        public static bool SingleInstance()
        {
            bool bCreatedNew;
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, "OESISLibrary.SingleInstance", out bCreatedNew);
            if (bCreatedNew)
                m_SingleInstance = mutex;
            else
                mutex.Dispose();
            return (bCreatedNew);
        }

        public int OESIS_GetProductIDByName(string name, ref int productId, ref string productName)
        {
            return (OESIS.Framework.FindProduct(name, ref productId, ref productName));
        }

        public int OESIS_DetectPatches(int productId, int category, int method, int param, ref string detailInfo,
            ref long lastScanTime, ref int updateNeeded, ref string productName)
        {
            return (OESIS.Framework.Invoke(productId, category, method, param, ref detailInfo,
                ref lastScanTime, ref updateNeeded, ref productName));
        }

        public int OESIS_GetStatus(int productId, int category, int method, int param, ref string statusInfo,
            ref long lastScanTime, ref int updateNeeded, ref string productName)
        {
            return (OESIS.Framework.Invoke(productId, category, method, param, ref statusInfo,
                ref lastScanTime, ref updateNeeded, ref productName));
        }

        /// <summary>
        /// Chooses the Microsoft update server; the framework takes param 1 for it.
        /// </summary>
        public int OESIS_SetMicrosoftUpdateServer(int productId, int category, int method, int param,
            ref string detailInfo, ref long lastScanTime, ref int updateStatus, ref string productName)
        {
            return (OESIS.Framework.Invoke(productId, category, method, 1, ref detailInfo,
                ref lastScanTime, ref updateStatus, ref productName));
        }

        /// <summary>
        /// Chooses the default update server, the administrator's where one is set; the framework
        /// takes param 0 for it.
        /// </summary>
        public int OESIS_SetDefaultUpdateServer(int productId, int category, int method, int param,
            ref string detailInfo, ref long lastScanTime, ref int updateStatus, ref string productName)
        {
            return (OESIS.Framework.Invoke(productId, category, method, 0, ref detailInfo,
                ref lastScanTime, ref updateStatus, ref productName));
        }

        public int OESIS_SetState(int productId, int category, int method, int state, ref string status,
            ref string productName)
        {
            long lastScanTime = 0;
            int updateNeeded = 0;
            return (OESIS.Framework.Invoke(productId, category, method, state, ref status,
                ref lastScanTime, ref updateNeeded, ref productName));
        }
    }
}
