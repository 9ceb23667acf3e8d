/*
 * Starts the WeldeRo form only when OESISWrapper.SingleInstance returns true, and wraps the OESIS
 * patch-management calls made against the Windows Update and Automatic Update agents. Each
 * operation in PatchAnalyzerOESISCalls first looks up a product ID by name through the single
 * wrapper instance created in its constructor. It then makes the detection, status or setting call
 * only if that lookup returned 0 with a nonzero ID. UpdateMessage chains SetUpdateServer and
 * InvokeMethod twice and leaves the agent set to the default server.
 */
using System;
using System.Windows.Forms;
using OESISLibrary;

namespace WeldeRo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (OESISLibrary.OESISWrapper.SingleInstance())
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new WeldeRo());
            }
            // Reached both after the form closes and when SingleInstance returns false, in which
            // case no window is ever shown.
            Application.Exit();
        }   
    }
    internal class PatchAnalyzerOESISCalls
    {
        /// <summary>
        /// Flag values for SetUpdateServer: only 1 selects the Microsoft server, while
        /// SetDefaultUpdateServer stays 0 by default and any value other than 1 selects the default
        /// server.
        /// </summary>
        public int SetMicrosoftUpdateServer = 1;
        public int SetDefaultUpdateServer;
        public string m_MicrosoftServerName;
        public string m_InternalServerName;
        /// <summary>
        /// Set by UpdateMessage: true when the server names read after each switch are equal.
        /// </summary>
        public bool m_default;

        private OESISLibrary.OESISWrapper m_PatchAnalyzer = null;
        public PatchAnalyzerOESISCalls()
        {
            m_PatchAnalyzer = new OESISLibrary.OESISWrapper();
        }

        public string GetInstalledPatches()
        {
            return InvokeMethod((int)MethodTypeWrapper.PATCHMANAGEMENTAGENT_DETECTINSTALLEDPATCHES);
        }

        public string GetMissingPatches()
        {
            return InvokeMethod((int)MethodTypeWrapper.PATCHMANAGEMENTAGENT_DETECTMISSINGPATCHES);
        }

        /// <summary>
        /// Returns the detail text from OESIS_DetectPatches for the given method on the Windows
        /// Update Agent. Callers get whatever pullDetailInfo holds after the calls, and it is still
        /// the initial empty string when the lookup fails.
        /// </summary>
        private string InvokeMethod(int nStsMethod)
        {
            int nCategory = (int)appTypeWrapper.PATCHMANAGEMENTAGENT;
            long pullLastScanTime = 0;
            int pullUpdateNeeded = 0;
            string pullDetailInfo = "";
            int pullProductID = 0;
            string pullProductName = null;
            string Search = "Microsoft Windows Update Agent";
            // A nonzero return means the lookup failed, and then no detection is attempted.
            if (m_PatchAnalyzer.OESIS_GetProductIDByName(Search, ref pullProductID,
                      ref pullProductName) == 0 && pullProductID != 0)
            {
                if (m_PatchAnalyzer.OESIS_DetectPatches(pullProductID, nCategory, nStsMethod,
                    0, ref pullDetailInfo, ref pullLastScanTime, ref pullUpdateNeeded,
                    ref pullProductName) == 0)
                {
                    return (pullDetailInfo);
                }
            }
            return (pullDetailInfo);
        }

        /// <summary>
        /// Returns 0 only when the lookup and the chosen set call both return 0, and 1 otherwise.
        /// </summary>
        public int SetUpdateServer(int flag)
        {
            int nCategory = (int)appTypeWrapper.PATCHMANAGEMENTAGENT;
            int nStatusMethod = (int)MethodTypeWrapper.PATCHMANAGEMENTAGENT_SETUPDATESERVER;
            int pullUpdateStatus = 0;
            long pullLastScanTime = 0;
            string pullDetailInformation = "";
            int pullProductID = 0;
            string pullProductName = null;
            string Search = "Microsoft Windows Update Agent";
            if (m_PatchAnalyzer.OESIS_GetProductIDByName(Search, ref pullProductID,
                                 ref pullProductName) == 0 && pullProductID != 0)
            {
                if (flag == SetMicrosoftUpdateServer)
                {
                    if (m_PatchAnalyzer.OESIS_SetMicrosoftUpdateServer(pullProductID, nCategory, nStatusMethod,
                        0, ref pullDetailInformation, ref pullLastScanTime, ref pullUpdateStatus,
                        ref pullProductName) == 0)
                        return 0;
                }
                else
                {
                    if (m_PatchAnalyzer.OESIS_SetDefaultUpdateServer(pullProductID, nCategory, nStatusMethod,
                        0, ref pullDetailInformation, ref pullLastScanTime, ref pullUpdateStatus,
                        ref pullProductName) == 0)
                        return 0;
                }
            }
            return 1;
        }

        public string UpdateMessage()
        {
            // Each read comes right after a switch to the server it is meant to name.
            // SetUpdateServer's return code is ignored, so a failed switch still leads to a read.
            SetUpdateServer(SetMicrosoftUpdateServer);
            m_MicrosoftServerName = InvokeMethod((int)MethodTypeWrapper.PATCHMANAGEMENTAGENT_GETUPDATESERVER);

            // Keeps the first value between "[key=" and the next comma, with quotes turned into
            // spaces: for [Server="a",x] the name becomes " a ". With no match, the raw detail
            // text is kept.
            System.Text.RegularExpressions.MatchCollection matchCollection = System.Text.RegularExpressions.Regex.Matches(m_MicrosoftServerName, "\\[(?<key>.+?)=(?<value>.+?)\\,");
            if (matchCollection.Count != 0)
            {
                m_MicrosoftServerName = matchCollection[0].Groups["value"].ToString().Replace("\"", " ");
            }

            SetUpdateServer(SetDefaultUpdateServer);
            m_InternalServerName = InvokeMethod((int)MethodTypeWrapper.PATCHMANAGEMENTAGENT_GETUPDATESERVER);

            matchCollection = System.Text.RegularExpressions.Regex.Matches(m_InternalServerName, "\\[(?<key>.+?)=(?<value>.+?)\\,");
            if (matchCollection.Count != 0)
            {
                m_InternalServerName = matchCollection[0].Groups["value"].ToString().Replace("\"", " ");
            }

            // Equal names set m_default and pick the Microsoft message. Any difference, including
            // one parsed name against one raw string, counts as managed.
            if (m_MicrosoftServerName.Equals(m_InternalServerName))
            {
                m_default = true;
                return ("For Windows and other products from Microsoft Updates");
            }
            else
            {
                m_default = false;
                return ("Managed by your system administrator");
            }
        }
        /// <summary>
        /// Looks up Microsoft Windows AutomaticUpdate, unlike the update-server methods, and
        /// returns the status text only when OESIS_GetStatus returns 0, otherwise an empty string.
        /// </summary>
        public string IsAgentEnabled()
        {
            string pullDetailInformation = "";
            int nCategory = (int)appTypeWrapper.PATCHMANAGEMENTAGENT;
            long pullLastScanTime = 0;
            int pullUpdateNeeded = 0;
            string pullStatusInformation = "";
            int pullProductID = 0;
            string pullProductName = null;
            string Search = "Microsoft Windows AutomaticUpdate";
            if (m_PatchAnalyzer.OESIS_GetProductIDByName(Search, ref pullProductID,
                  ref pullProductName) == 0 && pullProductID != 0)
            {
                if (m_PatchAnalyzer.OESIS_GetStatus(pullProductID, nCategory, (int)MethodTypeWrapper.PATCHMANAGEMENTAGENT_ISAGENTENABLED,
                    0, ref pullStatusInformation, ref pullLastScanTime, ref pullUpdateNeeded,
                    ref pullProductName) == 0)
                {
                    pullDetailInformation = pullStatusInformation;
                }
            }
            return (pullDetailInformation);
        }

        /// <summary>
        /// Passes nState straight to OESIS_SetState; nothing is returned, and a failed lookup or
        /// set call goes unreported.
        /// </summary>
        public void AgentEnable(int nState)
        {
            int nCategory = (int)appTypeWrapper.PATCHMANAGEMENTAGENT;
            string pullUpdateStatus = "";
            int pullProductID = 0;
            string pullProductName = null;
            string Search = "Microsoft Windows AutomaticUpdate";
            if (m_PatchAnalyzer.OESIS_GetProductIDByName(Search, ref pullProductID,
                  ref pullProductName) == 0 && pullProductID != 0)
            {
                m_PatchAnalyzer.OESIS_SetState(pullProductID, nCategory, (int)MethodTypeWrapper.PATCHMANAGEMENTAGENT_ENABLEAGENT,
                    nState, ref pullUpdateStatus, ref pullProductName);
            }
        }
    }
}
