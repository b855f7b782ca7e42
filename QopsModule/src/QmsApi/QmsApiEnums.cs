namespace QmsApi
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Flags]
    [System.Runtime.Serialization.DataContract(Name = "QueryTarget", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    public enum QueryTarget : int
    {
        [System.Runtime.Serialization.EnumMember]
        Resource = 0,
        [System.Runtime.Serialization.EnumMember]
        ClusterMember = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "QvWsAuthenticationType", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum QvWsAuthenticationType1 : int
    {
        [System.Runtime.Serialization.EnumMember]
        Ntlm = 0,
        [System.Runtime.Serialization.EnumMember]
        Header = 1,
        [System.Runtime.Serialization.EnumMember]
        CustomUser = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "QvWsLogginLevel", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum QvWsLogginLevel : int
    {
        [System.Runtime.Serialization.EnumMember]
        Information = 0,
        [System.Runtime.Serialization.EnumMember]
        Warning = 1,
        [System.Runtime.Serialization.EnumMember]
        Error = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "QvWsLoginType", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum QvWsLoginType : int
    {
        [System.Runtime.Serialization.EnumMember]
        Default = 0,
        [System.Runtime.Serialization.EnumMember]
        Alternate = 1,
        [System.Runtime.Serialization.EnumMember]
        Custom = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "SQLConnectionModel", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum SQLConnectionModel : int
    {
        [System.Runtime.Serialization.EnumMember]
        DefaultMethod = 0,
        [System.Runtime.Serialization.EnumMember]
        dbnmpntw = 1,
        [System.Runtime.Serialization.EnumMember]
        dbmssocn = 2,
        [System.Runtime.Serialization.EnumMember]
        dbmsspxn = 3,
        [System.Runtime.Serialization.EnumMember]
        dbmsvinn = 4,
        [System.Runtime.Serialization.EnumMember]
        dbmsrpcn = 5,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "SectionAccessScope", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    public enum SectionAccessScope : int
    {
        [System.Runtime.Serialization.EnumMember]
        None = 0,
        [System.Runtime.Serialization.EnumMember]
        IncludeColumns = 1,
        [System.Runtime.Serialization.EnumMember]
        IncludeData = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "ServerDocumentLoadMode", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum ServerDocumentLoadMode : int
    {
        [System.Runtime.Serialization.EnumMember]
        Allow = 0,
        [System.Runtime.Serialization.EnumMember]
        Preload = 1,
        [System.Runtime.Serialization.EnumMember]
        Granular = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "ServiceComposition", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    public enum ServiceComposition : int
    {
        [System.Runtime.Serialization.EnumMember]
        Single = 1,
        [System.Runtime.Serialization.EnumMember]
        Cluster = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Flags]
    [System.Runtime.Serialization.DataContract(Name = "ServiceStatusFlag", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    public enum ServiceStatusFlag : int
    {
        [System.Runtime.Serialization.EnumMember]
        None = 0,
        [System.Runtime.Serialization.EnumMember]
        OK = 1,
        [System.Runtime.Serialization.EnumMember]
        OffDuty = 2,
        [System.Runtime.Serialization.EnumMember]
        CouldNotContact = 4,
        [System.Runtime.Serialization.EnumMember]
        RestartNeeded = 8,
        [System.Runtime.Serialization.EnumMember]
        Unlicensed = 16,
        [System.Runtime.Serialization.EnumMember]
        QVPRUnavailable = 32,
        [System.Runtime.Serialization.EnumMember]
        StartupFailed = 64,
        [System.Runtime.Serialization.EnumMember]
        LEFInvalid = 128,
        [System.Runtime.Serialization.EnumMember]
        Initializing = 256,
        [System.Runtime.Serialization.EnumMember]
        ManyQMS = 512,
        [System.Runtime.Serialization.EnumMember]
        GracefulStop = 1024,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Flags]
    [System.Runtime.Serialization.DataContract(Name = "ServiceTypes", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum ServiceTypes : int
    {
        [System.Runtime.Serialization.EnumMember]
        None = 0,
        [System.Runtime.Serialization.EnumMember]
        QlikViewManagementService = 1,
        [System.Runtime.Serialization.EnumMember]
        QlikViewDistributionService = 2,
        [System.Runtime.Serialization.EnumMember]
        QlikViewServer = 4,
        [System.Runtime.Serialization.EnumMember]
        QlikViewDirectoryServiceConnector = 8,
        [System.Runtime.Serialization.EnumMember]
        QlikViewWebServer = 16,
        [System.Runtime.Serialization.EnumMember]
        RemoteQlikViewManagementService = 32,
        [System.Runtime.Serialization.EnumMember]
        LicenseService = 64,
        [System.Runtime.Serialization.EnumMember]
        All = 65535,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "TaskDistributionDestinationType", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum TaskDistributionDestinationType : int
    {
        [System.Runtime.Serialization.EnumMember]
        None = 0,
        [System.Runtime.Serialization.EnumMember]
        QlikViewServer = 1,
        [System.Runtime.Serialization.EnumMember]
        Folder = 2,
        [System.Runtime.Serialization.EnumMember]
        Mail = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "TaskDistributionOutputType", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum TaskDistributionOutputType : int
    {
        [System.Runtime.Serialization.EnumMember]
        QlikViewDocument = 0,
        [System.Runtime.Serialization.EnumMember]
        PDFReport = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "TaskReductionType", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum TaskReductionType : int
    {
        [System.Runtime.Serialization.EnumMember]
        None = 0,
        [System.Runtime.Serialization.EnumMember]
        ByField = 1,
        [System.Runtime.Serialization.EnumMember]
        ByBookmark = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "TaskReloadMode", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum TaskReloadMode : int
    {
        [System.Runtime.Serialization.EnumMember]
        None = 0,
        [System.Runtime.Serialization.EnumMember]
        Full = 1,
        [System.Runtime.Serialization.EnumMember]
        Partial = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "TaskStatusNodeType", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum TaskStatusNodeType : int
    {
        [System.Runtime.Serialization.EnumMember]
        QDS = 0,
        [System.Runtime.Serialization.EnumMember]
        Category = 1,
        [System.Runtime.Serialization.EnumMember]
        Task = 2,
        [System.Runtime.Serialization.EnumMember]
        DependentTask = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Flags]
    [System.Runtime.Serialization.DataContract(Name = "TaskStatusScope", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum TaskStatusScope : int
    {
        [System.Runtime.Serialization.EnumMember]
        None = 0,
        [System.Runtime.Serialization.EnumMember]
        General = 1,
        [System.Runtime.Serialization.EnumMember]
        Extended = 2,
        [System.Runtime.Serialization.EnumMember]
        All = 65535,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "TaskStatusValue", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum TaskStatusValue : int
    {
        [System.Runtime.Serialization.EnumMember]
        Waiting = 1,
        [System.Runtime.Serialization.EnumMember]
        Running = 2,
        [System.Runtime.Serialization.EnumMember]
        Aborting = 3,
        [System.Runtime.Serialization.EnumMember]
        Failed = 4,
        [System.Runtime.Serialization.EnumMember]
        Warning = 5,
        [System.Runtime.Serialization.EnumMember]
        Completed = 6,
        [System.Runtime.Serialization.EnumMember]
        Queued = 7,
        [System.Runtime.Serialization.EnumMember]
        Disabled = 8,
        [System.Runtime.Serialization.EnumMember]
        Unrunnable = 9,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "TaskTriggerType", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum TaskTriggerType : int
    {
        [System.Runtime.Serialization.EnumMember]
        OnceTrigger = 1,
        [System.Runtime.Serialization.EnumMember]
        HourlyTrigger = 2,
        [System.Runtime.Serialization.EnumMember]
        DailyTrigger = 3,
        [System.Runtime.Serialization.EnumMember]
        WeeklyTrigger = 4,
        [System.Runtime.Serialization.EnumMember]
        MonthlyTrigger = 5,
        [System.Runtime.Serialization.EnumMember]
        ContinuousTrigger = 6,
        [System.Runtime.Serialization.EnumMember]
        ExternalEventTrigger = 7,
        [System.Runtime.Serialization.EnumMember]
        TaskFinishedTrigger = 8,
        [System.Runtime.Serialization.EnumMember]
        TaskFailedTrigger = 9,
        [System.Runtime.Serialization.EnumMember]
        AndTrigger = 10,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "TaskType", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum TaskType : int
    {
        [System.Runtime.Serialization.EnumMember]
        Undefined = 0,
        [System.Runtime.Serialization.EnumMember]
        DocumentTask = 1,
        [System.Runtime.Serialization.EnumMember]
        ExternalProgramTask = 2,
        [System.Runtime.Serialization.EnumMember]
        DBCommandTask = 3,
        [System.Runtime.Serialization.EnumMember]
        PauseTask = 4,
        [System.Runtime.Serialization.EnumMember]
        QvdCreationTask = 5,
        [System.Runtime.Serialization.EnumMember]
        TemplateTask = 6,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "TaskWizardTrack", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum TaskWizardTrack : int
    {
        [System.Runtime.Serialization.EnumMember]
        None = 0,
        [System.Runtime.Serialization.EnumMember]
        ReloadOnly = 1,
        [System.Runtime.Serialization.EnumMember]
        StaticDistribution = 2,
        [System.Runtime.Serialization.EnumMember]
        ReduceWithStaticDistribution = 3,
        [System.Runtime.Serialization.EnumMember]
        ReduceWithDynamicDistribution = 4,
        [System.Runtime.Serialization.EnumMember]
        DynamicDistribution = 5,
        [System.Runtime.Serialization.EnumMember]
        PersonalDocuments = 6,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "UserIdentityValueType", Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum UserIdentityValueType : int
    {
        [System.Runtime.Serialization.EnumMember]
        SecurityIdentifier = 2,
        [System.Runtime.Serialization.EnumMember]
        DisplayName = 4,
        [System.Runtime.Serialization.EnumMember]
        SAMAccountName = 8,
        [System.Runtime.Serialization.EnumMember]
        EmailAddress = 16,
        [System.Runtime.Serialization.EnumMember]
        UserPrincipalName = 128,
        [System.Runtime.Serialization.EnumMember]
        EmailAddressNoValidate = 2048,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContract(Name = "ePermissionObjectType", Namespace = "http://schemas.datacontract.org/2004/07/PIX")]
    public enum ePermissionObjectType : int
    {
        [System.Runtime.Serialization.EnumMember]
        SourceDocumentFolder = 0,
        [System.Runtime.Serialization.EnumMember]
        UserDocumentFolder = 1,
        [System.Runtime.Serialization.EnumMember]
        QlikViewServer = 2,
        [System.Runtime.Serialization.EnumMember]
        MailServer = 3,
        [System.Runtime.Serialization.EnumMember]
        AuthTable = 4,
        [System.Runtime.Serialization.EnumMember]
        AuthColumn = 5,
        [System.Runtime.Serialization.EnumMember]
        AuthView = 6,
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlType(Namespace = "http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    public enum eStatusFlag : int
    {
        CouldNotContact = 0,
        OK = 1,
        RestartNeeded = 2,
        OffDuty = 3,
        Multiple = 4,
        Unlicensed = 5,
        ManyQMS = 6,
        GracefulStop = 7,
    }
}
