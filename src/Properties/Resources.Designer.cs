namespace PDFShared.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PDFShared.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string RunBarcode {
            get {
                return ResourceManager.GetString("RunBarcode", resourceCulture);
            }
        }

        internal static string ShowCopy {
            get {
                return ResourceManager.GetString("ShowCopy", resourceCulture);
            }
        }

        internal static string ShowFreeSign {
            get {
                return ResourceManager.GetString("ShowFreeSign", resourceCulture);
            }
        }

        internal static string ShowWatermark {
            get {
                return ResourceManager.GetString("ShowWatermark", resourceCulture);
            }
        }

        internal static string execError_404_returnNULL {
            get {
                return ResourceManager.GetString("execError-404_returnNULL", resourceCulture);
            }
        }

        internal static string DIR {
            get {
                return ResourceManager.GetString("DIR", resourceCulture);
            }
        }

        internal static string DIRA {
            get {
                return ResourceManager.GetString("DIRA", resourceCulture);
            }
        }

        internal static string DIRB {
            get {
                return ResourceManager.GetString("DIRB", resourceCulture);
            }
        }

        internal static string DIRD {
            get {
                return ResourceManager.GetString("DIRD", resourceCulture);
            }
        }

        internal static string CyletecSolnotro {
            get {
                return ResourceManager.GetString("CyletecSolnotro", resourceCulture);
            }
        }

        internal static string CyletecTamiz {
            get {
                return ResourceManager.GetString("CyletecTamiz", resourceCulture);
            }
        }

        internal static string CyletecDravator {
            get {
                return ResourceManager.GetString("CyletecDravator", resourceCulture);
            }
        }

        internal static string ShowWatermark1 {
            get {
                return ResourceManager.GetString("ShowWatermark1", resourceCulture);
            }
        }

        internal static string ShowWatermark10 {
            get {
                return ResourceManager.GetString("ShowWatermark10", resourceCulture);
            }
        }

        internal static string ShowWatermark11 {
            get {
                return ResourceManager.GetString("ShowWatermark11", resourceCulture);
            }
        }

        internal static string ShowWatermark2 {
            get {
                return ResourceManager.GetString("ShowWatermark2", resourceCulture);
            }
        }

        internal static string MasterCode {
            get {
                return ResourceManager.GetString("MasterCode", resourceCulture);
            }
        }

        internal static string MowadDarman {
            get {
                return ResourceManager.GetString("MowadDarman", resourceCulture);
            }
        }

        internal static string NoteForWhiteList {
            get {
                return ResourceManager.GetString("NoteForWhiteList", resourceCulture);
            }
        }

        internal static string Message {
            get {
                return ResourceManager.GetString("Message111", resourceCulture);
            }
        }

        internal static string MessageException {
            get {
                return ResourceManager.GetString("MessageException", resourceCulture);
            }
        }

        internal static string AfterDisableWatermak {
            get {
                return ResourceManager.GetString("AfterDisableWatermak", resourceCulture);
            }
        }

        internal static string DefaultFolderPrint {
            get {
                return ResourceManager.GetString("DefaultFolderPrint", resourceCulture);
            }
        }

        internal static string InternalContactts {
            get {
                return ResourceManager.GetString("InternalContactts", resourceCulture);
            }
        }

        internal static string Cydevio1_106_APO_RAF {
            get {
                return ResourceManager.GetString("1_106_APO_RAF", resourceCulture);
            }
        }

        internal static string Cydevio1_106_UR {
            get {
                return ResourceManager.GetString("1_106_UR", resourceCulture);
            }
        }

        internal static string Cydevio1_5DaysApprove {
            get {
                return ResourceManager.GetString("1_5DaysApprove", resourceCulture);
            }
        }

        internal static string Cydevio1_8504_APA_RAF {
            get {
                return ResourceManager.GetString("1_8504_APA_RAF", resourceCulture);
            }
        }

        internal static string Cydevio1_8504_PL {
            get {
                return ResourceManager.GetString("1_8504_PL", resourceCulture);
            }
        }

        internal static string Cydevio1_8504_RDB {
            get {
                return ResourceManager.GetString("1_8504_RDB", resourceCulture);
            }
        }

        internal static string Cydevio1_8504_RDB1 {
            get {
                return ResourceManager.GetString("1_8504_RDB1", resourceCulture);
            }
        }

        internal static string Cydevio1_8504_RE {
            get {
                return ResourceManager.GetString("1_8504_RE", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_APA_RAF {
            get {
                return ResourceManager.GetString("1_8505_APA_RAF", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_APR {
            get {
                return ResourceManager.GetString("1_8505_APR", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_BH {
            get {
                return ResourceManager.GetString("1_8505_BH", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_BH1 {
            get {
                return ResourceManager.GetString("1_8505_BH1", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_BONYOD {
            get {
                return ResourceManager.GetString("1_8505_BONYOD", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_CART_SANAT {
            get {
                return ResourceManager.GetString("1_8505_CART_SANAT", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_CERT {
            get {
                return ResourceManager.GetString("1_8505_CERT", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_IP {
            get {
                return ResourceManager.GetString("1_8505_IP", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_IP1 {
            get {
                return ResourceManager.GetString("1_8505_IP1", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_IP2 {
            get {
                return ResourceManager.GetString("1_8505_IP2", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_IP3 {
            get {
                return ResourceManager.GetString("1_8505_IP3", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_IP31 {
            get {
                return ResourceManager.GetString("1_8505_IP31", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_IP32 {
            get {
                return ResourceManager.GetString("1_8505_IP32", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_IP4 {
            get {
                return ResourceManager.GetString("1_8505_IP4", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_IP5 {
            get {
                return ResourceManager.GetString("1_8505_IP5", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_Ittelae {
            get {
                return ResourceManager.GetString("1_8505_Ittelae", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_Ittelae1 {
            get {
                return ResourceManager.GetString("1_8505_Ittelae1", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_Kandak {
            get {
                return ResourceManager.GetString("1_8505_Kandak", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_PAT_SANAT {
            get {
                return ResourceManager.GetString("1_8505_PAT_SANAT", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_PAT_SANAT2 {
            get {
                return ResourceManager.GetString("1_8505_PAT_SANAT2", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_PL {
            get {
                return ResourceManager.GetString("1_8505_PL", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_PL1 {
            get {
                return ResourceManager.GetString("1_8505_PL1", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_RE {
            get {
                return ResourceManager.GetString("1_8505_RE", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_RE1 {
            get {
                return ResourceManager.GetString("1_8505_RE1", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_RICE {
            get {
                return ResourceManager.GetString("1_8505_RICE", resourceCulture);
            }
        }

        internal static string Cydevio1_8505_Royal_Sample {
            get {
                return ResourceManager.GetString("1_8505_Royal_Sample", resourceCulture);
            }
        }

        internal static string Cydevio111 {
            get {
                return ResourceManager.GetString("111", resourceCulture);
            }
        }

        internal static string Cydevio182_APO_RAF {
            get {
                return ResourceManager.GetString("182_APO_RAF", resourceCulture);
            }
        }

        internal static string Cydevio182_APO_RAF_Para_1 {
            get {
                return ResourceManager.GetString("182_APO_RAF_Para_1", resourceCulture);
            }
        }

        internal static string Cydevio182_APOBannerAssignProject {
            get {
                return ResourceManager.GetString("182_APOBannerAssignProject", resourceCulture);
            }
        }

        internal static string Cydevio182_APOBannerFinishProject {
            get {
                return ResourceManager.GetString("182_APOBannerFinishProject", resourceCulture);
            }
        }

        internal static string Cydevio182_APOBannerSepasKod {
            get {
                return ResourceManager.GetString("182_APOBannerSepasKod", resourceCulture);
            }
        }

        internal static string Cydevio182_APOBrief {
            get {
                return ResourceManager.GetString("182_APOBrief", resourceCulture);
            }
        }

        internal static string Cydevio182_APODegsgah {
            get {
                return ResourceManager.GetString("182_APODegsgah", resourceCulture);
            }
        }

        internal static string Cydevio182_APOGeneralApprove {
            get {
                return ResourceManager.GetString("182_APOGeneralApprove", resourceCulture);
            }
        }

        internal static string Cydevio182_APONASRE_ESTELAM {
            get {
                return ResourceManager.GetString("182_APONASRE_ESTELAM", resourceCulture);
            }
        }

        internal static string Cydevio182_APONASRE_ESTELAM_Para_1 {
            get {
                return ResourceManager.GetString("182_APONASRE_ESTELAM_Para_1", resourceCulture);
            }
        }

        internal static string Cydevio182_APONodeKargohDolatIntro {
            get {
                return ResourceManager.GetString("182_APONodeKargohDolatIntro", resourceCulture);
            }
        }

        internal static string Cydevio182_APONodeTozih {
            get {
                return ResourceManager.GetString("182_APONodeTozih", resourceCulture);
            }
        }

        internal static string Cydevio182_APOPRJ_PENAL {
            get {
                return ResourceManager.GetString("182_APOPRJ_PENAL", resourceCulture);
            }
        }

        internal static string Cydevio182_APORAFDelete {
            get {
                return ResourceManager.GetString("182_APORAFDelete", resourceCulture);
            }
        }

        internal static string Cydevio182_APOReject {
            get {
                return ResourceManager.GetString("182_APOReject", resourceCulture);
            }
        }

        internal static string Cydevio182APOPRJMATN3 {
            get {
                return ResourceManager.GetString("182APOPRJMATN3", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_BananerAssReqNod {
            get {
                return ResourceManager.GetString("182_PENAL_BananerAssReqNod", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_BananerAssReqNod2 {
            get {
                return ResourceManager.GetString("182_PENAL_BananerAssReqNod2", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_BananerFinish {
            get {
                return ResourceManager.GetString("182_PENAL_BananerFinish", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_BananerPenaltyRAF {
            get {
                return ResourceManager.GetString("182_PENAL_BananerPenaltyRAF", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_BananerPenaltyShart {
            get {
                return ResourceManager.GetString("182_PENAL_BananerPenaltyShart", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_BananerReject {
            get {
                return ResourceManager.GetString("182_PENAL_BananerReject", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_BananerRepApproved {
            get {
                return ResourceManager.GetString("182_PENAL_BananerRepApproved", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_BananerReq {
            get {
                return ResourceManager.GetString("182_PENAL_BananerReq", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_BananerWithReqNod {
            get {
                return ResourceManager.GetString("182_PENAL_BananerWithReqNod", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_DOC {
            get {
                return ResourceManager.GetString("182_PENAL_DOC", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_DOC_Para_1 {
            get {
                return ResourceManager.GetString("182_PENAL_DOC_Para_1", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_DOC_Para_2 {
            get {
                return ResourceManager.GetString("182_PENAL_DOC_Para_2", resourceCulture);
            }
        }

        internal static string Cydevio182_PENAL_NakhLGardan {
            get {
                return ResourceManager.GetString("182_PENAL_NakhLGardan", resourceCulture);
            }
        }

        internal static string Cydevio1841_DOC_Para_2 {
            get {
                return ResourceManager.GetString("1841_DOC_Para_2", resourceCulture);
            }
        }

        internal static string CydevioAPO_1 {
            get {
                return ResourceManager.GetString("APO_1", resourceCulture);
            }
        }

        internal static string CydevioAPO_DEPEND_DOCTOR_Massage {
            get {
                return ResourceManager.GetString("APO_DEPEND_DOCTOR_Massage", resourceCulture);
            }
        }

        internal static string CydevioAPO_Front_DOCTOR {
            get {
                return ResourceManager.GetString("APO_Front_DOCTOR", resourceCulture);
            }
        }

        internal static string CydevioAPO_NAC_Milevik {
            get {
                return ResourceManager.GetString("APO_NAC_Milevik", resourceCulture);
            }
        }

        internal static string CydevioAPO_NASR_RANKPROJECT_DOC {
            get {
                return ResourceManager.GetString("APO_NASR_RANKPROJECT_DOC", resourceCulture);
            }
        }

        internal static string CydevioAPO_NASRE_ESTELAM {
            get {
                return ResourceManager.GetString("APO_NASRE_ESTELAM", resourceCulture);
            }
        }

        internal static string CydevioAPO_ofogh_roshd_Para {
            get {
                return ResourceManager.GetString("APO_ofogh_roshd_Para", resourceCulture);
            }
        }

        internal static string CydevioAPO_PENALTY_RANKPROJECT_DOC {
            get {
                return ResourceManager.GetString("APO_PENALTY_RANKPROJECT_DOC", resourceCulture);
            }
        }

        internal static string CydevioAPO_Pursantname {
            get {
                return ResourceManager.GetString("APO_Pursantname", resourceCulture);
            }
        }

        internal static string CydevioAPO_PursantnameMessage {
            get {
                return ResourceManager.GetString("APO_PursantnameMessage", resourceCulture);
            }
        }

        internal static string CydevioApo_PursantnameMessage2 {
            get {
                return ResourceManager.GetString("Apo_PursantnameMessage2", resourceCulture);
            }
        }

        internal static string CydevioBD_1731_PL {
            get {
                return ResourceManager.GetString("BD_1731_PL", resourceCulture);
            }
        }

        internal static string CydevioBD_1731_RE {
            get {
                return ResourceManager.GetString("BD_1731_RE", resourceCulture);
            }
        }

        internal static string CydevioBS_1732_APA_RAF {
            get {
                return ResourceManager.GetString("BS_1732_APA_RAF", resourceCulture);
            }
        }

        internal static string CydevioBS_1732_PL {
            get {
                return ResourceManager.GetString("BS_1732_PL", resourceCulture);
            }
        }

        internal static string CydevioBS_1732_RE {
            get {
                return ResourceManager.GetString("BS_1732_RE", resourceCulture);
            }
        }

        internal static string CydevioBS_1_PL {
            get {
                return ResourceManager.GetString("BS_1_PL", resourceCulture);
            }
        }

        internal static string CydevioBS_1_RDB {
            get {
                return ResourceManager.GetString("BS_1_RDB", resourceCulture);
            }
        }

        internal static string CydevioBS_1_RDB1 {
            get {
                return ResourceManager.GetString("BS_1_RDB1", resourceCulture);
            }
        }

        internal static string CydevioBS_1_RE {
            get {
                return ResourceManager.GetString("BS_1_RE", resourceCulture);
            }
        }

        internal static string Kobradarsad91 {
            get {
                return ResourceManager.GetString("darsad91", resourceCulture);
            }
        }

        internal static string CydevioTarhApurtegan_tozih {
            get {
                return ResourceManager.GetString("Tarh_Apurtegan_tozih", resourceCulture);
            }
        }
    }
}
