using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using System.Security;
using System.Security.Permissions;
using System.Resources;

[assembly: AssemblyVersion("1.0.3876.16193")]
[assembly: AssemblyTitle("OESISLibrary")]
[assembly: CLSCompliant(false)]

[module: UnverifiableCode]
#pragma warning disable 1591

namespace std
{
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct NativeCopier
    {
        [SpecialName]
        public static unsafe void CopyFrom(NativeCopier* h, NativeCopier* s)
        {
            // Both pointers pass through unchanged and in the same order.
            Module1.CopyFrom(h, s);
        }
    }

    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    internal struct NativeMover
    {
        [SpecialName]
        public static unsafe void MoveFrom(NativeMover* h, NativeMover* s)
        {
            // Both pointers pass through unchanged and in the same order.
            Module1.MoveFrom(h, s);
        }
    }
}

namespace OESISLibrary
{
    /// <summary>
    /// Numbers repeat across categories, so a value alone does not pick out one operation. ToString
    /// or a switch on such a value cannot tell apart the members that share a number.
    /// </summary>
    public enum MethodTypeWrapper
    {
        BACKUPCLIENT_GETBACKUPDESTINATION = 1,
        BACKUPCLIENT_GETLASTBACKUPINFO = 2,
        /// <summary>
        /// Every GETMODULEVERSION member uses -2, whatever its category.
        /// </summary>
        BACKUPCLIENT_GETMODULEVERSION = -2,
        BACKUPCLIENT_GETNEXTBACKUPINFO = 3,
        BACKUPCLIENT_GETSCHEDULEDINFO = 4,
        BACKUPCLIENT_GETSTOREDFILES = 6,
        ANTIPHISHING_GETINSTALLEDONAPPLICATIONS = 2,
        ANTIPHISHING_GETENABLEDFORAPPLICATIONS = 4,
        ANTIPHISHING_SETENABLEDSTATE = 5,
        P2P_GETP2PISRUNNING = 1,
        P2P_P2PTERMINATEPROCESS = 2,
        P2P_P2PSUPPORTEDNETWORKS = 3,
        ANTISPYWARE_GETDATAFILEVERSION = 1,
        ANTISPYWARE_GETDATAFILESIGNATURES = 2,
        ANTISPYWARE_GETDATAFILETIME = 3,
        ANTISPYWARE_GETENGINEVERSION = 4,
        ANTISPYWARE_CHECKRTPSTATE = 5,
        ANTISPYWARE_SETRTPSTATE = 6,
        ANTISPYWARE_GETTHREATLOGEX = 9,
        ANTISPYWARE_ISFULLSCANINPROGRESS = 11,
        ISAGENTRUNNING = 1,
        ANTIPHISHING_GETSUPPORTEDAPPLICATIONS = 1,
        ISSYSTEMINCOMPLIANCE = 2,
        /// <summary>
        /// Zero is the default value of this enum, so an unset field reads as this member and every
        /// other member equal to 0.
        /// </summary>
        HDENCRYPTION_GETENCRYPTEDVOLUMES = 0,
        HDENCRYPTION_ISENCRYPTIONINPROGRESS = 2,
        HDENCRYPTION_GETENCRYPTIONSTATE = 3,
        HDENCRYPTION_ISDECRYPTIONINPROGRESS = 4,
        HDENCRYPTION_DISKENCRYPTIONPRODUCTTYPE = 5,
        HDENCRYPTION_GETENCRYPTEDLOCATIONS = 6,
        HDENCRYPTION_GETSUPPORTEDENCRYPTIONALGORITHMS = 7,
        HDENCRYPTION_GETENCRYPTIONALGORITHM = 8,
        ANTISPYWARE_SCAN = 13,
        ANTISPYWARE_GETLASTFULLSCANTIME = 12,
        ANTISPYWARE_GETDATAFILEDIR = 14,
        ANTISPYWARE_FULLSYSTEMSCAN = 15,
        /// <summary>
        /// Antivirus members reuse the antispyware numbers. For example, both SETRTPSTATE members
        /// are 6 and both FULLSYSTEMSCAN members are 15.
        /// </summary>
        ANTIVIRUS_SETRTPSTATE = 6,
        ANTIVIRUS_GETLASTFULLSCANTIME = 12,
        ANTIVIRUS_FULLSYSTEMSCAN = 15,
        DEVICEACCESSCONTROL_GETSUPPORTEDDEVICES = 0,
        DEVICEACCESSCONTROL_GETPROTECTEDDEVICES = 1,
        /// <summary>
        /// The disk-state, progress-status, patch-search and VPN-type members are small groups
        /// numbered from 0 or 1. They overlap operation numbers, so compare them only within their
        /// own group.
        /// </summary>
        DISKENCRYPTION_DISK_STATE_NONE_METHOD = 0,
        DISKENCRYPTION_DISK_STATE_PARTIAL_METHOD = 1,
        DISKENCRYPTION_DISK_STATE_FULL_METHOD = 2,
        DISKENCRYPTION_DISK_STATE_VIRTUAL_METHOD = 3,
        DISKENCRYPTION_PROGRESS_STATUS_INACTIVE_METHOD = 0,
        DISKENCRYPTION_PROGRESS_STATUS_ENCRYPTING_METHOD = 1,
        DISKENCRYPTION_PROGRESS_STATUS_DECRYPTING_METHOD = 2,
        DISKENCRYPTION_PROGRESS_STATUS_VIRTUAL_METHOD = 3,
        ANTISPYWARE_MEMORYSCAN = 16,
        PATCHMANAGEMENTAGENT_SEARCH_ALL_METHOD = 0,
        PATCHMANAGEMENTAGENT_SEARCH_ONLYAUTOSELECTED_METHOD = 1,
        PATCHMANAGEMENTAGENT_SEARCH_ONLYSECURITYUPDATES_METHOD = 2,
        ANTISPYWARE_GETMODULEVERSION = -2,
        ANTIVIRUS_GETMODULEVERSION = -2,
        ANTIVIRUS_GETDATAFILEVERSION = 1,
        ANTIVIRUS_GETDATAFILESIGNATURES = 2,
        ANTIVIRUS_GETDATAFILETIME = 3,
        ANTIVIRUS_GETENGINEVERSION = 4,
        ANTIVIRUS_CHECKRTPSTATE = 5,
        ANTIVIRUS_GETTHREATLOGEX = 9,
        ANTIVIRUS_ISFULLSCANINPROGRESS = 11,
        ANTIVIRUS_SCAN = 13,
        ANTIVIRUS_GETDATAFILEDIR = 14,
        ANTIVIRUS_MEMORYSCAN = 16,
        FIREWALL_GETMODULEVERSION = -2,
        FIREWALL_ISFIREWALLENABLED = 1,
        FIREWALL_ENABLEFIREWALL = 2,
        FIREWALL_DISABLEFIREWALL = 3,
        FIREWALL_GETFIREWALLPOLICY = 4,
        FIREWALL_ALLOWPORT = 5,
        FIREWALL_BLOCKPORT = 6,
        FIREWALL_ALLOWAPP = 7,
        FIREWALL_BLOCKAPP = 8,
        ANTIPHISHING_GETMODULEVERSION = -2,
        DEVICEACCESSCONTROL_GETMODULEVERSION = -2,
        HDENCRYPTION_GETMODULEVERSION = -2,
        HEALTHAGENT_GETMODULEVERSION = -2,
        PATCHMANAGEMENTAGENT_GETMODULEVERSION = -2,
        PATCHMANAGEMENTAGENT_ISAGENTENABLED = 4,
        PATCHMANAGEMENTAGENT_ENABLEAGENT = 5,
        PATCHMANAGEMENTAGENT_GETUPDATESERVER = 6,
        PATCHMANAGEMENTAGENT_SETUPDATESERVER = 7,
        PATCHMANAGEMENTAGENT_DETECTMISSINGPATCHES = 8,
        PATCHMANAGEMENTAGENT_INSTALLMISSINGPATCHES = 9,
        PATCHMANAGEMENTAGENT_TRIGGERDETECTION = 10,
        PATCHMANAGEMENTAGENT_GETLASTSCANTIME = 11,
        PATCHMANAGEMENTAGENT_DETECTINSTALLEDPATCHES = 12,
        SOFTWAREPRODUCT_GETPRODUCTVERSION = 3,
        SOFTWAREPRODUCT_GETPRODUCTUPDATEURLS = 4,
        SOFTWAREPRODUCT_UPDATEPRODUCT = 5,
        SOFTWAREPRODUCT_UNINSTALLPRODUCT = 7,
        SOFTWAREPRODUCT_ISPRODUCTAUTHENTIC = 10,
        SOFTWAREPRODUCT_GETPRODUCTLANGUAGE = 12,
        SOFTWAREPRODUCT_GETEXPIRATIONDATE = 14,
        SOFTWAREPRODUCT_ISEXPIRED = 13,
        SOFTWAREPRODUCT_ISUPDATEINPROGRESS = 15,
        SOFTWAREPRODUCT_CLOSEAPPLICATION = 16,
        SOFTWARESUITE_GETMODULEVERSION = -2,
        SOFTWARESUITE_GETCOMPONENTIDS = 1,
        SOFTWAREPRODUCT_GETINSTALLDIR = 8,
        SOFTWAREPRODUCT_OPENPRODUCTGUI = 9,
        SOFTWAREPRODUCT_GETSERVICESINFO = 11,
        VPNCLIENT_GETMODULEVERSION = -2,
        VPNCLIENT_GETVPNTYPE = 1,
        VPNCLIENT_GETACTIVECONNECTIONS = 2,
        VPNCLIENT_VPNCONNECT = 3,
        VPNCLIENT_VPNDISCONNECT = 4,
        VPNCLIENT_VPNGETPROFILES = 5,
        VPNCLIENT_VPNCREATEPROFILE = 6,
        VPNCLIENT_VPNDELETEPROFILE = 7,
        VPNCLIENT_TYPE_IPSEC_METHOD = 1,
        VPNCLIENT_TYPE_SSL_METHOD = 2,
    }

    /// <summary>
    /// SOFTWAREPRODUCT and APPID_GENERIC_Type are both 0, which is also the default value.
    /// </summary>
    public enum appTypeWrapper
    {
        APPID_FF_Type = 0xee48,
        APPID_DEEPNET_Type = 0x11d28,
        APPID_IE_Type = 0xea60,
        APPID_ALL_PRODUCTS_Type = -4,
        APPID_ALL_WEB_BROWSERS_Type = -3,
        APPID_ALL_SUPPORTED_Type = -2,
        APPID_INVALID_Type = -1,
        BROWSER = 2,
        ANTIPHISHING = 1,
        ANTISPYWARE = 10,
        ANTIVIRUS = 9,
        APPID_GENERIC_Type = 0,
        BACKUPCLIENT = 8,
        /// <summary>
        /// 0x10 is 16, which follows VIRTUALMACHINE at 15.
        /// </summary>
        DATALEAKPREVENTION = 0x10,
        DEVICEACCESSCONTROL = 5,
        FIREWALL = 11,
        HDENCRYPTION = 4,
        HEALTHAGENT = 3,
        /// <summary>
        /// This shares -1 with APPID_INVALID_Type, so a test for -1 matches both members.
        /// </summary>
        OESISCORE = -1,
        P2P = 7,
        PATCHMANAGEMENTAGENT = 12,
        SOFTWAREPRODUCT = 0,
        SOFTWARESUITE = 14,
        URLFILTERING = 13,
        VIRTUALMACHINE = 15,
        VPNCLIENT = 6,
    }

    /// <summary>
    /// The values 0 to 4 run without gaps, and PT_RAW is the default.
    /// </summary>
    public enum typeParamTypeWrapper
    {
        PT_RAW = 0,
        PT_PRODUCT_ID = 1,
        PT_BOOL = 2,
        PT_TIME = 3,
        PT_ERROR_CODES = 4,
    }

}
#pragma warning restore 1591
