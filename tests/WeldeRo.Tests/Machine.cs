using System;
using System.IO;
using Xunit;

// Every test points OESIS_MACHINE at a file of its own, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeldeRo.Tests
{
    /// <summary>
    /// Writes the machine file that the OESIS stand-in reads: two missing patches (KB1, KB2) and
    /// two installed ones (KB3, KB4), Automatic Updates on, the Microsoft server "ms.test".
    /// </summary>
    internal static class Machine
    {
        public static string Write(string adminServer, bool bWithProducts = true)
        {
            string path = Path.GetTempFileName();
            string products = bWithProducts ? "<product id='7' name='Microsoft Windows Update Agent'/>"
                + "<product id='8' name='Microsoft Windows AutomaticUpdate'/>" : "";
            string patches = "";
            for (int i = 1; i <= 4; i++)
                patches += "<patch installed='" + (i > 2 ? 1 : 0) + "' Product='P' KBArticleID='KB" + i
                    + "' Title='T' Severity='S' BulletinID='B' URLInfo='U' Category='C'/>";
            File.WriteAllText(path, "<machine autoUpdate='1' microsoftServer='ms.test' adminServer='"
                + adminServer + "' useMicrosoft='0'>" + products + patches + "</machine>");
            Environment.SetEnvironmentVariable("OESIS_MACHINE", path);
            return (path);
        }

        public static string Record(string kb)
        {
            return ("[Product=\"P\",KBArticleID=\"" + kb + "\",Title=\"T\",Severity=\"S\",BulletinID=\"B\",URLInfo=\"U\",Category=\"C\",]");
        }
    }
}
