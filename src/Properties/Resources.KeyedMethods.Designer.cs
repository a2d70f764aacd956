namespace PDFShared.Properties {
    internal sealed partial class Resources {
        
        private static global::System.Resources.ResourceManager dje_zU3VTSHCBRBA69DQ_ejd() => ResourceManager;
        
        private static global::System.Globalization.CultureInfo dje_zEYBERKKG53BU3NA_ejd => resourceCulture;
        
        internal static string IgnoreButtonTextDefaults() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zFC8R7L2NF8YNCLZ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string PageCountError() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zSQRUA7SRZ5VJH6MTHD3TQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string PageCountSpecialMeaning() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zTGC773ZAQF7MDK6RJJNRQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string PageCount() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zQP4R4U4NHNFXVZ2_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string PageCountSpecialMeaningLabel() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zQQ6HY98W3WMW8YKW743V5QAXGMAWMCHSLU96MV25_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string Test() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zLUXD7WMBXTQ7HMWVF8XP5_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string ChangeButtonTextByColor() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z4P86PPUX46N9NH63BX3KBY6928682XFN9NA9EVSGQPFWRCZ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string PrintingPrinter() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zBHJX4P2D9X7UGBPGX2HGGGLTTH88BNKBXQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string LayoutControlLoaded() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zJDZWHX784A9F2B4R7FSSJ5EQM3B7WD99AZ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string CheckForDataUpdate() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zUVUTQMGAM8NEVSZ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string ChangeBackPrinterId() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z4ZWC63ZXYYA7BLA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string LocalError() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zZB7LYQA5KPHWBMTJCQWDD_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string CancelAsyncPageRendering() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zQD2L9LD5XF5WUFX6JWDCER8ZPJPA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string FileUpdateInProgressWarning() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qFETHCN98TLANBA8RS524793ZJKJB3VFCZ99TFJKR93K8BAS3G9WQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string CloseFileBeforeUpdate() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zHLTAF5CAL6B7WAZ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string SetupTitle() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zNTXTT8HFLQSFBEV2HM7RQF9YCFFQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string Previous() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zZQUW7TWJ74CV4DZ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string UpdateDateForDataset() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zSG3PV8D22LCPABSVENUMVWPMYGCA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string NoReadPermissionForRunFile() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zSAGC8E5Y6PDPVP6GD5SR3_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string DataUpdate() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z7GURUCF5WPM6ZLLHBRBQA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string NoReturnCodeForDataUpdate() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zRVDNZY6U8PPZ8HWZTTNGUW57K97Q_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string ExcelProcessTimedOut() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z4FY6DHYPBCEP5M5S7XH4C_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string DataUpdateFileLocked() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qMCGTJWJDCF5FF3UUX7RKKFYRQTNE9X3W99K4XXE7X9E8Y4MSDKBMLJL822QYZGVSVSQWSM9P59HV2_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string DataUpdateRefreshFailed() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_q24AXUL8ELMYDHY6LRXP4GT8WP8RJAGCWG7A8HEJKSRV2CXHZF7USZY9N4R97BC3BQCKBXCJK44CU2_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string NoRefreshFirst() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z3SS3PN6TTAGDTQX5J7PHVYQZYCUP4WMMS2LY522Q_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string IgnoreRefreshBitForOldFiles() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z34R4K57WHU6ZGBCFGFKCHW3BBCMWLY25AEFWM82KBFFU2X2_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string NoRefresh() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_q2E8N7TGTZQKR2WTYW2BDH46G8LE5Z8RGCXDDAAUF28RTPNM5DD9A_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string MissingSetupForms() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zKDEQWWX7HPCFEF8Q6CMGQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string EditCalibrationHint() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zNN6Z43UB_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string ChannelSelectionsUsedInReports() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zV2QP6PSCRL7GRNXWLN5F98EWKK23JYRUU3_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string DelayPress() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zNUM4URXRZQVZ7MQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string SetupIncomplete() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qVJHMGBE7PXFPE5LK85RKL357DYUZD5DJBQEVSABCYWC7CP4LXQWA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string GridCalibrationEditHint() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zA7WG24CUHXLFGVXMRPMYCVPBENRCASLRT84JU9NG8EMQQCZ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string DelayTest() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zGCVMJCNRD6SR5U3PMK7PQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string PrintSelect() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zEMPXSCYHBQD6SFH32BJPE_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string DelayForDisplayTransition() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zXCZJC66BTJUB45MDTSCLLJNQZSHA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string TryClosingFileBeforeUpdate() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qMZ7BCVWZL9HH29XFEQR3K38HYXDQPBRL3Z9WHAVLANT8YY8NCMSQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string ErrorUpdatingWorkbook() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z2395V6E8MEXXXQ52MPSG7W4RRMVUSFHUDA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string FileDidNotUpdate() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z8YFGJ62ZVDXLECLF8TX3WN2UZNAA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string LookingForSelectionsProfileItem() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zYCZG5DDK2NBRKR4U4FEKJ8A2ZQF7UDZ8XQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string SetupSelections() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qYKCHZ89D2CDQ7X24829RT76CTJEWM3K5J9CHXZ7SQB8U4ADXHY5Q_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string SelectFilesForHeader() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zXQW9D8D2NS87VYS3K8E2XATDAZEVNC7MAS_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string SelectWorkProducts() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z8Y87TU8LF2XL42DZEP3FA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string AddOnlySelectedRunFiles() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qCHA6PGKW2VHPYTUHQETHW9DRWLJ9A3P779QKBW5TVNKJQC2QAD5A_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string RestartedNotice() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qNL79PEL7UWXYQZ8LFDEUPYQEA3FB8S6SHDR7TKQ7MDHTWGN7ZAVQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string ExcelAlreadyInProgress() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qU6L7JP84KN3QVFG6NE3MBQU87CLATS9AEQXGUHP3QA46NKX27EXA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string AddButtonClickedNotice() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zSK4KMKFJZULXPEXVW4C9T9YAWLYDFZET7G4UM97QHNBLQ4BZKKC9ZK46QNZ94VEEDW_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string SetupDelayTest() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zXK5KAPMQ54ZWER8G2DXKJSNACKLMTBY5JX_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string SavingSelectionFile() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zX77Q5AVGHZKU235NZHY5PBTX6TT6N8FBAR2RE3A876QGSXGSL2ZRE_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string CantFindLiveImageTime() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z8ALF7E2Y7VQVK93TG36E56DCYLCHGZ6TEP2C56TB7DNKA8RQSRA62XDMJUFA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string SaveRunFileHint() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z9QZ56DR2485BBT4ZG4845SBSLV3ME954MTS5XXVA8T43C68XMMMRP5NAEY2B86ACK2_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string Setup() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zRUUS9VDXWA28625L2A4N3_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string PdfDisplayWillNotOpen() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zVG6LXSBTBDXLRBBN38LZ6JZP72EU9SNQUZRUCTBEF38CCDQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string StartOne() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zMDY4UXEEXW8DG9A_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string FillOffsetFields() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_z2XF675RGWKZ6HJ8SEJ6GMZ8CPV9ALH5K6CR5W8FEP9D3MSPRL2PKS_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string BaseSelections() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zJ3CKPWFWR8K9TZ7UF786NLV36CRQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string CancelAsyncPageRenderingForms() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zCQFBSCEUZSGQHFZ7YLKL4HAKVVASMTSYD99HVSC9REVUZWZ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string ErrorReadingRunFile() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zQYWJKQWWXECJAVS789NJR_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string Logos() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zA6AYZFHHMK6AY82TES6NLJ3E2QJPPH4Q4FM7ULRQYBZBP2RDMMXRUH2UA6AA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string PortNotAvailable() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qXHPMPW7ECTKKZQ4XEJ4RU32YHL2LC3GNA2QGC76ZWUUFTNGTPKWVTS9TQUCU3ESZ3WLY4CNXJUVWJ4E8MXD3ZTLFS3AYWK5FZMBEHA8LTWGVESJKYPW7G5URRLRWFCCKAV55VV4AZ32ZHDURPLFYKP33FZ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string BadEntryOrExpiredCode() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zTGHC69B8ATEB26DXEMSGNGW3JDQZAMJPV5J24H3NLAWPD4FUTZNHNAG5FXRA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string Contact() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zHPVK2TLPUE77YRPF8SYCFCKK47AA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string CompanyTag() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zEZBBHYLBYK8LDGVHUHMNA9N9DQ3VWDBRVX_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string Client() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zPQNHD9W7T66XVMN4VVKL5_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string BadAuthCode() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qBEB472M7GXN5WBQVBS8G3GLE8JJ2CWM4R7JPKZVKEFUZQPR5NPWQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string BadUsername() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qVCDMP7QKUL75NCVPGAFQ2NUW37Q5UJWKWH66PUG7MVNY45YJSZSQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string CreateNewAccount() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zH3T8M9JJMZBJKWXEVRXXYZM8VPLPXB5WZQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string ForgotPassword() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zLJZQHR5C8XLYWMTV3P66PPUNJ4PGJGVDCS_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string MailEmailAddress() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qTB8Y7N8L7KFSSXQVWKP7XKSTW578U8LA5L6XNUMNLMHWKZMX69LQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string MailAuthProblem() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zZUZ4UCQA9HUWNRE6NX9HYC3J2YKKTC9CCZ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string CodeExpires() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_zCSTWNUQSDBXKE2XD65DS2_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string OrBelow() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_q3PUA2LQ8HVDEHU48QAPVNLVJLA4YLQKEGQ27ZEQBU6L8M5S6XULA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string GetNewPasswordHint() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qQAME7VLP4JL7CE2NK7T5FNAVFVGAPDK6YLXSUCGTN2WUXDFLESTDJ5MXCTVERKAVSKDKW2KPXLAH4_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string ExpiredOrBadSecurityCode() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qVWSAW74L3AUL9LGR6FD2FCB3K4T88KBPQEFFXBTPHQ6NFQDG9JNQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string HtmlParserFailed() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_qPZ2JQKSVD2SNCTRH239GYD5YSZRFTRTUPKVSWXK5L3UPTPFJDAWQ_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string GoToEnterSecurityCode() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_q9GVGGEV8UG8GQZEP2GCJETKEGD7A3UA8US9GZBEX66ZD94CEEUZA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
        
        internal static string PasswordDoesNotMatch() {
            return dje_zU3VTSHCBRBA69DQ_ejd().GetString("dje_q7HADDR6ZJBC5EJAPXJ4BTB63JER2YYGS7NU7TEWZ84TKS8WW56SA_ejd", dje_zEYBERKKG53BU3NA_ejd);
        }
    }
}
