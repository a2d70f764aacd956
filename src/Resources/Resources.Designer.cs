namespace PDFShared {
    internal sealed partial class Resources {
		
		internal static string FAXLED {
            get {
                return ResourceManager.GetString("FAXLED", resourceCulture);
            }
        }
		
        internal static string VOICELED {
            get {
                return ResourceManager.GetString("VOICELED", resourceCulture);
            }
        }
		
		internal static string SCANLED {
            get {
                return ResourceManager.GetString("SCANLED", resourceCulture);
            }
        }
		
		internal static string COPYLED {
            get {
                return ResourceManager.GetString("COPYLED", resourceCulture);
            }
        }
		
		internal static string OtherLED {
            get {
                return ResourceManager.GetString("OtherLED", resourceCulture);
            }
        }
		
		internal static string ResourceProcessing {
            get {
                return ResourceManager.GetString("ResourceProcessing", resourceCulture);
            }
        }
		
		internal static string USERLED {
            get {
                return ResourceManager.GetString("USERLED", resourceCulture);
            }
        }
		
		internal static string AUTHLED {
            get {
                return ResourceManager.GetString("AUTHLED", resourceCulture);
            }
        }
		
		internal static string STARTLED {
            get {
                return ResourceManager.GetString("STARTLED", resourceCulture);
            }
        }
		
		internal static string LcdLED {
            get {
                return ResourceManager.GetString("LcdLED", resourceCulture);
            }
        }
		
		internal static string EmailWarn {
            get {
                return ResourceManager.GetString("EmailWarn", resourceCulture);
            }
        }
		
		internal static string RestInfo {
            get {
                return ResourceManager.GetString("RestInfo", resourceCulture);
            }
        }
		
		internal static string ProxySetting {
            get {
                return ResourceManager.GetString("ProxySetting", resourceCulture);
            }
        }
		
		internal static string SMTPAuth {
            get {
                return ResourceManager.GetString("SMTPAuth", resourceCulture);
            }
        }
		
		internal static string PageString {
            get {
                return ResourceManager.GetString("PageString", resourceCulture);
            }
        }
		
		internal static string PageFormat {
            get {
                return ResourceManager.GetString("PageFormat", resourceCulture);
            }
        }
		
		internal static string LANGLED {
            get {
                return ResourceManager.GetString("LANGLED", resourceCulture);
            }
        }
		
		internal static string FTPLED {
            get {
                return ResourceManager.GetString("FTPLED", resourceCulture);
            }
        }
		
		internal static string ErrorLED {
            get {
                return ResourceManager.GetString("ErrorLED", resourceCulture);
            }
        }
		
		internal static string OpenLED {
            get {
                return ResourceManager.GetString("OpenLED", resourceCulture);
            }
        }
		
		internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
		
		internal static string Starting {
            get {
                return ResourceManager.GetString("Starting", resourceCulture);
            }
        }
		
		internal static string Shutdown {
            get {
                return ResourceManager.GetString("Shutdown", resourceCulture);
            }
        }
		
		internal static string NoPaperCancel {
            get {
                return ResourceManager.GetString("NoPaperCancel", resourceCulture);
            }
        }
		
		internal static string SecurityFailing {
            get {
                return ResourceManager.GetString("SecurityFailing", resourceCulture);
            }
        }
		
		internal static string CoverOpen {
            get {
                return ResourceManager.GetString("CoverOpen", resourceCulture);
            }
        }
		
		internal static string CoverClosed {
            get {
                return ResourceManager.GetString("CoverClosed", resourceCulture);
            }
        }
		
		internal static string LCDBacktox {
            get {
                return ResourceManager.GetString("LCDBacktox", resourceCulture);
            }
        }
		
		internal static string Tonerfull {
            get {
                return ResourceManager.GetString("Tonerfull", resourceCulture);
            }
        }
		
		internal static string Tonerempty {
            get {
                return ResourceManager.GetString("Tonerempty", resourceCulture);
            }
        }
		
		internal static string Tonereplace {
            get {
                return ResourceManager.GetString("Tonereplace", resourceCulture);
            }
        }
		
		internal static string Urgentreplace {
            get {
                return ResourceManager.GetString("Urgentreplace", resourceCulture);
            }
        }
		
		internal static string Waittingfordevice {
            get {
                return ResourceManager.GetString("Waittingfordevice", resourceCulture);
            }
        }
		
		internal static string JamPaper {
            get {
                return ResourceManager.GetString("JamPaper", resourceCulture);
            }
        }
		
		internal static string Warmup {
            get {
                return ResourceManager.GetString("Warmup", resourceCulture);
            }
        }
		
		internal static string NoPaperSet {
            get {
                return ResourceManager.GetString("NoPaperSet", resourceCulture);
            }
        }
		
		internal static string PaperFeedJaw {
            get {
                return ResourceManager.GetString("PaperFeedJaw", resourceCulture);
            }
        }
		
		internal static string PaperFeedDown {
            get {
                return ResourceManager.GetString("PaperFeedDown", resourceCulture);
            }
        }
		
		internal static string PaperFeedup {
            get {
                return ResourceManager.GetString("PaperFeedup", resourceCulture);
            }
        }
		
		internal static string Paperfull {
            get {
                return ResourceManager.GetString("Paperfull", resourceCulture);
            }
        }
		
		internal static string NetworkJamPaper {
            get {
                return ResourceManager.GetString("NetworkJamPaper", resourceCulture);
            }
        }
		
		internal static string VoiceJamPaper {
            get {
                return ResourceManager.GetString("VoiceJamPaper", resourceCulture);
            }
        }
		
		internal static string FAXJamPaper {
            get {
                return ResourceManager.GetString("FAXJamPaper", resourceCulture);
            }
        }
		
		internal static string NoPaper {
            get {
                return ResourceManager.GetString("NoPaper", resourceCulture);
            }
        }
		
		internal static string NoPaperfax {
            get {
                return ResourceManager.GetString("NoPaperfax", resourceCulture);
            }
        }
		
		internal static string VoiceNoPaper {
            get {
                return ResourceManager.GetString("VoiceNoPaper", resourceCulture);
            }
        }
		
		internal static string NAddress {
            get {
                return ResourceManager.GetString("NAddress", resourceCulture);
            }
        }
		
		internal static string ScanStart {
            get {
                return ResourceManager.GetString("ScanStart", resourceCulture);
            }
        }
		
		internal static string PaperStuckback {
            get {
                return ResourceManager.GetString("PaperStuckback", resourceCulture);
            }
        }
		
		internal static string PaperStuckfront {
            get {
                return ResourceManager.GetString("PaperStuckfront", resourceCulture);
            }
        }
		
		internal static string PaperRemove {
            get {
                return ResourceManager.GetString("PaperRemove", resourceCulture);
            }
        }
		
		internal static string WaitPower {
            get {
                return ResourceManager.GetString("WaitPower", resourceCulture);
            }
        }
		
		internal static string JamPapertray {
            get {
                return ResourceManager.GetString("JamPapertray", resourceCulture);
            }
        }
		
		internal static string SetPaper {
            get {
                return ResourceManager.GetString("SetPaper", resourceCulture);
            }
        }
		
		internal static string JamDupl {
            get {
                return ResourceManager.GetString("JamDupl", resourceCulture);
            }
        }
		
		internal static string ScanJamPaper {
            get {
                return ResourceManager.GetString("ScanJamPaper", resourceCulture);
            }
        }
		
		internal static string Powerfailing {
            get {
                return ResourceManager.GetString("Powerfailing", resourceCulture);
            }
        }
		
		internal static string SickDevice {
            get {
                return ResourceManager.GetString("SickDevice", resourceCulture);
            }
        }
		
		internal static string ScanCancel {
            get {
                return ResourceManager.GetString("ScanCancel", resourceCulture);
            }
        }
		
		internal static string JamADFLower {
            get {
                return ResourceManager.GetString("JamADFLower", resourceCulture);
            }
        }
		
		internal static string JamADFUpper {
            get {
                return ResourceManager.GetString("JamADFUpper", resourceCulture);
            }
        }
		
		internal static string SckExitEntijam {
            get {
                return ResourceManager.GetString("SckExitEntijam", resourceCulture);
            }
        }
		
		internal static string JamADFFedder {
            get {
                return ResourceManager.GetString("JamADFFedder", resourceCulture);
            }
        }
		
		internal static string JamADF {
            get {
                return ResourceManager.GetString("JamADF", resourceCulture);
            }
        }
		
		internal static string SckJamPaper {
            get {
                return ResourceManager.GetString("SckJamPaper", resourceCulture);
            }
        }
		
		internal static string FaxJamPaper {
            get {
                return ResourceManager.GetString("FaxJamPaper", resourceCulture);
            }
        }
		
		internal static string ScanJamCutter {
            get {
                return ResourceManager.GetString("ScanJamCutter", resourceCulture);
            }
        }
		
		internal static string JamCenter {
            get {
                return ResourceManager.GetString("JamCenter", resourceCulture);
            }
        }
		
		internal static string NOTAUTH {
            get {
                return ResourceManager.GetString("NOTAUTH", resourceCulture);
            }
        }
		
		internal static string ScanJamReq {
            get {
                return ResourceManager.GetString("ScanJamReq", resourceCulture);
            }
        }
		
		internal static string JambelowA {
            get {
                return ResourceManager.GetString("JambelowA", resourceCulture);
            }
        }
		
		internal static string JamDuplLower {
            get {
                return ResourceManager.GetString("JamDuplLower", resourceCulture);
            }
        }
		
		internal static string JamDuplReq {
            get {
                return ResourceManager.GetString("JamDuplReq", resourceCulture);
            }
        }
		
		internal static string JamTransport1 {
            get {
                return ResourceManager.GetString("JamTransport1", resourceCulture);
            }
        }
		
		internal static string NeighborJam {
            get {
                return ResourceManager.GetString("NeighborJam", resourceCulture);
            }
        }
		
		internal static string ADFbelowB {
            get {
                return ResourceManager.GetString("ADFbelowB", resourceCulture);
            }
        }
		
		internal static string Mailboxslot {
            get {
                return ResourceManager.GetString("Mailboxslot", resourceCulture);
            }
        }
	}
}
