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
    
    }
}
