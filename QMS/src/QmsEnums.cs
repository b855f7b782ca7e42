namespace QMS {
    using System.Runtime.Serialization;
    using System;


    [System.Runtime.Serialization.DataContractAttribute(Name="CALConfigurationScope", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.FlagsAttribute()]
    public enum CALConfigurationScope : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentCALs = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NamedCALs = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SessionCALs = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UsageCALs = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 65535,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CPUPriority", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum CPUPriority : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="CategoriesScope", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum CategoriesScope : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Used = 1,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DSPType", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DSPType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AD = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Odbc = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ldap = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Local = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NT = 5,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DSResourceType", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DSResourceType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AD = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Odbc = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ldap = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Local = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NT = 5,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DirectoryServiceObjectType", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DirectoryServiceObjectType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Named = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Authenticated = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Anonymous = 3,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentAccessEntryMode", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentAccessEntryMode : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Always = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Restricted = 1,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentAccessMethods", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentAccessMethods : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Download = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PluginClient = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ZeroFootprintClient = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MobileClient = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 65535,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentClearOptions", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentClearOptions : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnlockAll = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClearSelectionsWithUnlockBefore = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClearSelections = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClearAllOneAndAlwaysOne = 8,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentCollaborationCreationMode", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentCollaborationCreationMode : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Restricted = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentDownloadAccess", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentDownloadAccess : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Restricted = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentFolderScope", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentFolderScope : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        General = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Services = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Administrators = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 65535,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentFolderType", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentFolderType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Source = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentLoadMode", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentLoadMode : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Allow = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Never = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Preload = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentMetaDataScope", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentMetaDataScope : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Authorization = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentInfo = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Collaboration = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Licensing = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 65535,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentState", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentState : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoAttemptToOpenHasBeenMade = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpenedSuccessfully = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CouldNotOpenDocument = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CouldNotGetSlot = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherError = 6,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentTaskScope", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentTaskScope : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        General = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reload = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reduce = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Distribute = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentInfo = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Triggering = 32,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 64,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 65535,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentType", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum DocumentType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Source = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="EDXTaskStartResult", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum EDXTaskStartResult : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TaskNotFound = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TaskIsAlreadyRunning = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoEDXTriggerFound = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CouldNotDetermineTaskByName = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToContactDistributionService = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OtherError = 9,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="EnabledState", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum EnabledState : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Any = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enabled = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="FieldContentType", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum FieldContentType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentSelections = 1,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="FieldValueState", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public enum FieldValueState : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalUnknown = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Selected = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Optional = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Excluded = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Locked = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alternative = 32,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deselected = 64,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalSelectedExcluded = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 127,
    }
}
