namespace QMS {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public class QVSSettings : object {

        private QVSSettings.QVSCluster ClusterField;

        private QVSSettings.QVSDistribution DistributionField;

        private QVSSettings.QVSDocuments DocumentsField;

        private QVSSettings.QVSFolders FoldersField;

        private QVSSettings.QVSGeneral GeneralField;

        private QVSSettings.QVSLogging LoggingField;

        private QVSSettings.QVSPerformance PerformanceField;

        private System.Guid QVSIDField;

        private QVSSettingsScope ScopeField;

        private QVSSettings.QVSSecurity SecurityField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public QVSSettings.QVSCluster Cluster {
            get {
                return this.ClusterField;
            }
            set {
                this.ClusterField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public QVSSettings.QVSDistribution Distribution {
            get {
                return this.DistributionField;
            }
            set {
                this.DistributionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public QVSSettings.QVSDocuments Documents {
            get {
                return this.DocumentsField;
            }
            set {
                this.DocumentsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public QVSSettings.QVSFolders Folders {
            get {
                return this.FoldersField;
            }
            set {
                this.FoldersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public QVSSettings.QVSGeneral General {
            get {
                return this.GeneralField;
            }
            set {
                this.GeneralField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public QVSSettings.QVSLogging Logging {
            get {
                return this.LoggingField;
            }
            set {
                this.LoggingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public QVSSettings.QVSPerformance Performance {
            get {
                return this.PerformanceField;
            }
            set {
                this.PerformanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid QVSID {
            get {
                return this.QVSIDField;
            }
            set {
                this.QVSIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public QVSSettingsScope Scope {
            get {
                return this.ScopeField;
            }
            set {
                this.ScopeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public QVSSettings.QVSSecurity Security {
            get {
                return this.SecurityField;
            }
            set {
                this.SecurityField = value;
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
        [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSCluster", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
        public class QVSCluster : object {

            private int AlternateBuildNumberField;

            private string AlternateDocumentRootFolderField;

            private QVSSettings.QVSCluster.QVSClusterLicense LicenseField;

            private QVSClusterMember[] MembersField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public int AlternateBuildNumber {
                get {
                    return this.AlternateBuildNumberField;
                }
                set {
                    this.AlternateBuildNumberField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string AlternateDocumentRootFolder {
                get {
                    return this.AlternateDocumentRootFolderField;
                }
                set {
                    this.AlternateDocumentRootFolderField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSCluster.QVSClusterLicense License {
                get {
                    return this.LicenseField;
                }
                set {
                    this.LicenseField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSClusterMember[] Members {
                get {
                    return this.MembersField;
                }
                set {
                    this.MembersField = value;
                }
            }

            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSCluster.QVSClusterLicense", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSClusterLicense : object {

                private bool AllowsClusteringField;

                private string ControlNumberField;

                private string SerialNumberField;

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool AllowsClustering {
                    get {
                        return this.AllowsClusteringField;
                    }
                    set {
                        this.AllowsClusteringField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public string ControlNumber {
                    get {
                        return this.ControlNumberField;
                    }
                    set {
                        this.ControlNumberField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public string SerialNumber {
                    get {
                        return this.SerialNumberField;
                    }
                    set {
                        this.SerialNumberField = value;
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
        [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSDistribution", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
        public class QVSDistribution : object {

            private QVSSupervisionAccount[] AccountsField;

            private bool IsPublisherQDSField;

            private System.Guid QDSIDField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSupervisionAccount[] Accounts {
                get {
                    return this.AccountsField;
                }
                set {
                    this.AccountsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool IsPublisherQDS {
                get {
                    return this.IsPublisherQDSField;
                }
                set {
                    this.IsPublisherQDSField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Guid QDSID {
                get {
                    return this.QDSIDField;
                }
                set {
                    this.QDSIDField = value;
                }
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
        [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSDocuments", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
        public class QVSDocuments : object {

            private QVSSettings.QVSDocuments.QVSDocumentsObjects ObjectsField;

            private QVSSettings.QVSDocuments.QVSDocumentsServer ServerField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSDocuments.QVSDocumentsObjects Objects {
                get {
                    return this.ObjectsField;
                }
                set {
                    this.ObjectsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSDocuments.QVSDocumentsServer Server {
                get {
                    return this.ServerField;
                }
                set {
                    this.ServerField = value;
                }
            }

            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSDocuments.QVSDocumentsObjects", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSDocumentsObjects : object {

                private bool AllowMoveObjectsField;

                private string DefaultLabelOthersField;

                private string DefaultLabelTotalField;

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool AllowMoveObjects {
                    get {
                        return this.AllowMoveObjectsField;
                    }
                    set {
                        this.AllowMoveObjectsField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public string DefaultLabelOthers {
                    get {
                        return this.DefaultLabelOthersField;
                    }
                    set {
                        this.DefaultLabelOthersField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public string DefaultLabelTotal {
                    get {
                        return this.DefaultLabelTotalField;
                    }
                    set {
                        this.DefaultLabelTotalField = value;
                    }
                }
            }

            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSDocuments.QVSDocumentsServer", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSDocumentsServer : object {

                private bool AllowAnonymousServerBookmarkCollaborationField;

                private bool AllowDocumentDownloadField;

                private bool AllowDocumentUploadField;

                private bool AllowPrintAndExportField;

                private bool AllowServerAnnotationsField;

                private bool AllowServerCollaborationField;

                private bool AllowSessionCollaborationField;

                private bool OverlayDocumentsField;

                private bool ProhibitQVPXSessionRecoveryField;

                private int TimeoutField;

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool AllowAnonymousServerBookmarkCollaboration {
                    get {
                        return this.AllowAnonymousServerBookmarkCollaborationField;
                    }
                    set {
                        this.AllowAnonymousServerBookmarkCollaborationField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool AllowDocumentDownload {
                    get {
                        return this.AllowDocumentDownloadField;
                    }
                    set {
                        this.AllowDocumentDownloadField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool AllowDocumentUpload {
                    get {
                        return this.AllowDocumentUploadField;
                    }
                    set {
                        this.AllowDocumentUploadField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool AllowPrintAndExport {
                    get {
                        return this.AllowPrintAndExportField;
                    }
                    set {
                        this.AllowPrintAndExportField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool AllowServerAnnotations {
                    get {
                        return this.AllowServerAnnotationsField;
                    }
                    set {
                        this.AllowServerAnnotationsField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool AllowServerCollaboration {
                    get {
                        return this.AllowServerCollaborationField;
                    }
                    set {
                        this.AllowServerCollaborationField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool AllowSessionCollaboration {
                    get {
                        return this.AllowSessionCollaborationField;
                    }
                    set {
                        this.AllowSessionCollaborationField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool OverlayDocuments {
                    get {
                        return this.OverlayDocumentsField;
                    }
                    set {
                        this.OverlayDocumentsField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool ProhibitQVPXSessionRecovery {
                    get {
                        return this.ProhibitQVPXSessionRecoveryField;
                    }
                    set {
                        this.ProhibitQVPXSessionRecoveryField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public int Timeout {
                    get {
                        return this.TimeoutField;
                    }
                    set {
                        this.TimeoutField = value;
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
        [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSFolders", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
        public class QVSFolders : object {

            private QVSSettings.QVSFolders.QVSFoldersSystem SystemField;

            private QVSFolderAdministrator[] UserDocumentAdministratorsField;

            private QVSMount[] UserDocumentMountsField;

            private string UserDocumentRootFolderField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSFolders.QVSFoldersSystem System {
                get {
                    return this.SystemField;
                }
                set {
                    this.SystemField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSFolderAdministrator[] UserDocumentAdministrators {
                get {
                    return this.UserDocumentAdministratorsField;
                }
                set {
                    this.UserDocumentAdministratorsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSMount[] UserDocumentMounts {
                get {
                    return this.UserDocumentMountsField;
                }
                set {
                    this.UserDocumentMountsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string UserDocumentRootFolder {
                get {
                    return this.UserDocumentRootFolderField;
                }
                set {
                    this.UserDocumentRootFolderField = value;
                }
            }

            [global::System.Diagnostics.DebuggerStepThroughAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [global::System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSFolders.QVSFoldersSystem", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSFoldersSystem : object {

                private string ExportTemporaryFolderField;

                [global::System.Runtime.Serialization.DataMemberAttribute()]
                public string ExportTemporaryFolder {
                    get {
                        return this.ExportTemporaryFolderField;
                    }
                    set {
                        this.ExportTemporaryFolderField = value;
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
        [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSGeneral", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
        public class QVSGeneral : object {

            private string NameField;

            private string PasswordField;

            private bool ShowAlertsField;

            private string UserNameField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Name {
                get {
                    return this.NameField;
                }
                set {
                    this.NameField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Password {
                get {
                    return this.PasswordField;
                }
                set {
                    this.PasswordField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool ShowAlerts {
                get {
                    return this.ShowAlertsField;
                }
                set {
                    this.ShowAlertsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string UserName {
                get {
                    return this.UserNameField;
                }
                set {
                    this.UserNameField = value;
                }
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
        [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSLogging", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
        public class QVSLogging : object {

            private QVSLogFileSplitMode FileSplitModeField;

            private string FolderField;

            private QVSSettings.QVSLogging.QVSLoggingLevel LevelField;

            private QVSLogVerbosity VerbosityField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSLogFileSplitMode FileSplitMode {
                get {
                    return this.FileSplitModeField;
                }
                set {
                    this.FileSplitModeField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Folder {
                get {
                    return this.FolderField;
                }
                set {
                    this.FolderField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSLogging.QVSLoggingLevel Level {
                get {
                    return this.LevelField;
                }
                set {
                    this.LevelField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSLogVerbosity Verbosity {
                get {
                    return this.VerbosityField;
                }
                set {
                    this.VerbosityField = value;
                }
            }

            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSLogging.QVSLoggingLevel", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSLoggingLevel : object {

                private bool EnableEventLoggingField;

                private bool EnablePerformanceLoggingField;

                private bool EnableSessionLoggingField;

                private int PerformanceLoggingIntervalField;

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool EnableEventLogging {
                    get {
                        return this.EnableEventLoggingField;
                    }
                    set {
                        this.EnableEventLoggingField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool EnablePerformanceLogging {
                    get {
                        return this.EnablePerformanceLoggingField;
                    }
                    set {
                        this.EnablePerformanceLoggingField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool EnableSessionLogging {
                    get {
                        return this.EnableSessionLoggingField;
                    }
                    set {
                        this.EnableSessionLoggingField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public int PerformanceLoggingInterval {
                    get {
                        return this.PerformanceLoggingIntervalField;
                    }
                    set {
                        this.PerformanceLoggingIntervalField = value;
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
        [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSPerformance", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
        public class QVSPerformance : object {

            private QVSSettings.QVSPerformance.QVSPerformanceCPU CPUField;

            private QVSSettings.QVSPerformance.QVSPerformanceDocument DocumentField;

            private QVSSettings.QVSPerformance.QVSPerformanceSessions SessionsField;

            private QVSSettings.QVSPerformance.QVSPerformanceWorkingSetMemory WorkingSetMemoryField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSPerformance.QVSPerformanceCPU CPU {
                get {
                    return this.CPUField;
                }
                set {
                    this.CPUField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSPerformance.QVSPerformanceDocument Document {
                get {
                    return this.DocumentField;
                }
                set {
                    this.DocumentField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSPerformance.QVSPerformanceSessions Sessions {
                get {
                    return this.SessionsField;
                }
                set {
                    this.SessionsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSPerformance.QVSPerformanceWorkingSetMemory WorkingSetMemory {
                get {
                    return this.WorkingSetMemoryField;
                }
                set {
                    this.WorkingSetMemoryField = value;
                }
            }

            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSPerformance.QVSPerformanceCPU", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSPerformanceCPU : object {

                private bool[] AffinityField;

                private double ThrottleField;

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool[] Affinity {
                    get {
                        return this.AffinityField;
                    }
                    set {
                        this.AffinityField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public double Throttle {
                    get {
                        return this.ThrottleField;
                    }
                    set {
                        this.ThrottleField = value;
                    }
                }
            }

            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSPerformance.QVSPerformanceDocument", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSPerformanceDocument : object {

                private bool AllowDocumentAutoLoadField;

                private int MaxChartSymbolsField;

                private int ObjectCalculationTimeLimitField;

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool AllowDocumentAutoLoad {
                    get {
                        return this.AllowDocumentAutoLoadField;
                    }
                    set {
                        this.AllowDocumentAutoLoadField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public int MaxChartSymbols {
                    get {
                        return this.MaxChartSymbolsField;
                    }
                    set {
                        this.MaxChartSymbolsField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public int ObjectCalculationTimeLimit {
                    get {
                        return this.ObjectCalculationTimeLimitField;
                    }
                    set {
                        this.ObjectCalculationTimeLimitField = value;
                    }
                }
            }

            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSPerformance.QVSPerformanceSessions", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSPerformanceSessions : object {

                private int ConcurrentSessionsTimeoutField;

                private int MaxConcurrentSessionsField;

                private int MaxInactiveSessionTimeField;

                private int MaxTotalSessionTimeField;

                [System.Runtime.Serialization.DataMemberAttribute()]
                public int ConcurrentSessionsTimeout {
                    get {
                        return this.ConcurrentSessionsTimeoutField;
                    }
                    set {
                        this.ConcurrentSessionsTimeoutField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public int MaxConcurrentSessions {
                    get {
                        return this.MaxConcurrentSessionsField;
                    }
                    set {
                        this.MaxConcurrentSessionsField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public int MaxInactiveSessionTime {
                    get {
                        return this.MaxInactiveSessionTimeField;
                    }
                    set {
                        this.MaxInactiveSessionTimeField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public int MaxTotalSessionTime {
                    get {
                        return this.MaxTotalSessionTimeField;
                    }
                    set {
                        this.MaxTotalSessionTimeField = value;
                    }
                }
            }

            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSPerformance.QVSPerformanceWorkingSetMemory", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSPerformanceWorkingSetMemory : object {

                private int HighLimitField;

                private int LowLimitField;

                [System.Runtime.Serialization.DataMemberAttribute()]
                public int HighLimit {
                    get {
                        return this.HighLimitField;
                    }
                    set {
                        this.HighLimitField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public int LowLimit {
                    get {
                        return this.LowLimitField;
                    }
                    set {
                        this.LowLimitField = value;
                    }
                }
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
        [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSSecurity", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
        public class QVSSecurity : object {

            private bool AllowAlternateAdminField;

            private bool AllowDynamicUpdateField;

            private bool AllowExtensionsField;

            private bool AllowServerMacroExecutionField;

            private bool AllowServerSystemAccessMacroExecutionField;

            private QVSSettings.QVSSecurity.QVSSecurityAuthentication AuthenticationField;

            private QVSSettings.QVSSecurity.QVSSecurityAuthorization AuthorizationField;

            private bool CompressNetworkTrafficField;

            private QVSAuditLogLevel EnableAuditLoggingField;

            private bool EnableHTTPPushField;

            private string ExtensionsFolderField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowAlternateAdmin {
                get {
                    return this.AllowAlternateAdminField;
                }
                set {
                    this.AllowAlternateAdminField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowDynamicUpdate {
                get {
                    return this.AllowDynamicUpdateField;
                }
                set {
                    this.AllowDynamicUpdateField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowExtensions {
                get {
                    return this.AllowExtensionsField;
                }
                set {
                    this.AllowExtensionsField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowServerMacroExecution {
                get {
                    return this.AllowServerMacroExecutionField;
                }
                set {
                    this.AllowServerMacroExecutionField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool AllowServerSystemAccessMacroExecution {
                get {
                    return this.AllowServerSystemAccessMacroExecutionField;
                }
                set {
                    this.AllowServerSystemAccessMacroExecutionField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSSecurity.QVSSecurityAuthentication Authentication {
                get {
                    return this.AuthenticationField;
                }
                set {
                    this.AuthenticationField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSSettings.QVSSecurity.QVSSecurityAuthorization Authorization {
                get {
                    return this.AuthorizationField;
                }
                set {
                    this.AuthorizationField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool CompressNetworkTraffic {
                get {
                    return this.CompressNetworkTrafficField;
                }
                set {
                    this.CompressNetworkTrafficField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public QVSAuditLogLevel EnableAuditLogging {
                get {
                    return this.EnableAuditLoggingField;
                }
                set {
                    this.EnableAuditLoggingField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public bool EnableHTTPPush {
                get {
                    return this.EnableHTTPPushField;
                }
                set {
                    this.EnableHTTPPushField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string ExtensionsFolder {
                get {
                    return this.ExtensionsFolderField;
                }
                set {
                    this.ExtensionsFolderField = value;
                }
            }

            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSSecurity.QVSSecurityAuthentication", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSSecurityAuthentication : object {

                private QVSAuthenticationLevel LevelField;

                private bool UseDomainAccountForAnonymousField;

                [System.Runtime.Serialization.DataMemberAttribute()]
                public QVSAuthenticationLevel Level {
                    get {
                        return this.LevelField;
                    }
                    set {
                        this.LevelField = value;
                    }
                }

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool UseDomainAccountForAnonymous {
                    get {
                        return this.UseDomainAccountForAnonymousField;
                    }
                    set {
                        this.UseDomainAccountForAnonymousField = value;
                    }
                }
            }

            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
            [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettings.QVSSecurity.QVSSecurityAuthorization", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
            public class QVSSecurityAuthorization : object {

                private bool UseDMSAuthorizationField;

                [System.Runtime.Serialization.DataMemberAttribute()]
                public bool UseDMSAuthorization {
                    get {
                        return this.UseDMSAuthorizationField;
                    }
                    set {
                        this.UseDMSAuthorizationField = value;
                    }
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QVSClusterMember", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public class QVSClusterMember : object {

        private string AddressField;

        private string ExternalMachineNameField;

        private System.Guid IDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExternalMachineName {
            get {
                return this.ExternalMachineNameField;
            }
            set {
                this.ExternalMachineNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
    }
}
