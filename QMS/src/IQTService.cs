namespace QMS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.qliktech.com/ANY/11/", ConfigurationName="QMS.IQTService")]
    public interface IQTService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/11/IQTService/Ping", ReplyAction="http://ws.qliktech.com/ANY/11/IQTService/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/11/IQTService/PingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<eStatusFlag> PingAsync();
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/11/IQTService/GetKey", ReplyAction="http://ws.qliktech.com/ANY/11/IQTService/GetKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/11/IQTService/GetKeyExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetKeyResponse> GetKeyAsync(GetKeyRequest request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/11/IQTService/GetTimeLimitedRequestKey", ReplyAction="http://ws.qliktech.com/ANY/11/IQTService/GetTimeLimitedRequestKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/11/IQTService/GetTimeLimitedRequestKeyExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetTimeLimitedRequestKeyResponse> GetTimeLimitedRequestKeyAsync(GetTimeLimitedRequestKeyRequest request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/11/IQTService/GetSystemInformation", ReplyAction="http://ws.qliktech.com/ANY/11/IQTService/GetSystemInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/11/IQTService/GetSystemInformationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetSystemInformationResponse> GetSystemInformationAsync(GetSystemInformationRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Name="IQTService", Namespace="http://ws.qliktech.com/ANY/12/", ConfigurationName="QMS.IQTService1")]
    public interface IQTService1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/IQTService/Ping", ReplyAction="http://ws.qliktech.com/ANY/12/IQTService/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/IQTService/PingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<eStatusFlag> PingAsync();
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/IQTService/GetKey", ReplyAction="http://ws.qliktech.com/ANY/12/IQTService/GetKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/IQTService/GetKeyExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetKeyResponse1> GetKeyAsync(GetKeyRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/IQTService/GetTimeLimitedRequestKey", ReplyAction="http://ws.qliktech.com/ANY/12/IQTService/GetTimeLimitedRequestKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/IQTService/GetTimeLimitedRequestKeyExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetTimeLimitedRequestKeyResponse1> GetTimeLimitedRequestKeyAsync(GetTimeLimitedRequestKeyRequest1 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/IQTService/GetSystemInformation", ReplyAction="http://ws.qliktech.com/ANY/12/IQTService/GetSystemInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/IQTService/GetSystemInformationExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetSystemInformationResponse1> GetSystemInformationAsync(GetSystemInformationRequest1 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.qliktech.com/ANY/12/2/", ConfigurationName="QMS.IQTService2")]
    public interface IQTService2 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/2/IQTService2/Ping", ReplyAction="http://ws.qliktech.com/ANY/12/2/IQTService2/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/2/IQTService2/PingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<eStatusFlag> PingAsync();
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/2/IQTService2/GetKey", ReplyAction="http://ws.qliktech.com/ANY/12/2/IQTService2/GetKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/2/IQTService2/GetKeyExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetKeyResponse2> GetKeyAsync(GetKeyRequest2 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/2/IQTService2/GetTimeLimitedRequestKey", ReplyAction="http://ws.qliktech.com/ANY/12/2/IQTService2/GetTimeLimitedRequestKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/2/IQTService2/GetTimeLimitedRequestKeyExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetTimeLimitedRequestKeyResponse2> GetTimeLimitedRequestKeyAsync(GetTimeLimitedRequestKeyRequest2 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/2/IQTService2/GetSystemInformation", ReplyAction="http://ws.qliktech.com/ANY/12/2/IQTService2/GetSystemInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/2/IQTService2/GetSystemInformationExceptionFault" +
            "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetSystemInformationResponse2> GetSystemInformationAsync(GetSystemInformationRequest2 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/2/IQTService2/QMSPing", ReplyAction="http://ws.qliktech.com/ANY/12/2/IQTService2/QMSPingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/2/IQTService2/QMSPingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<eStatusFlag> QMSPingAsync();
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/2/IQTService2/GetQvServicesConfigValues", ReplyAction="http://ws.qliktech.com/ANY/12/2/IQTService2/GetQvServicesConfigValuesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/2/IQTService2/GetQvServicesConfigValuesExceptionF" +
            "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetQvServicesConfigValuesResponse> GetQvServicesConfigValuesAsync(GetQvServicesConfigValuesRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.qliktech.com/ANY/12/3/", ConfigurationName="QMS.IQTService3")]
    public interface IQTService3 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/3/IQTService3/Ping", ReplyAction="http://ws.qliktech.com/ANY/12/3/IQTService3/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/3/IQTService3/PingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<eStatusFlag> PingAsync();
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/3/IQTService3/GetKey", ReplyAction="http://ws.qliktech.com/ANY/12/3/IQTService3/GetKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/3/IQTService3/GetKeyExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetKeyResponse3> GetKeyAsync(GetKeyRequest3 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/3/IQTService3/GetTimeLimitedRequestKey", ReplyAction="http://ws.qliktech.com/ANY/12/3/IQTService3/GetTimeLimitedRequestKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/3/IQTService3/GetTimeLimitedRequestKeyExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetTimeLimitedRequestKeyResponse3> GetTimeLimitedRequestKeyAsync(GetTimeLimitedRequestKeyRequest3 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/3/IQTService3/GetSystemInformation", ReplyAction="http://ws.qliktech.com/ANY/12/3/IQTService3/GetSystemInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/3/IQTService3/GetSystemInformationExceptionFault" +
            "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetSystemInformationResponse3> GetSystemInformationAsync(GetSystemInformationRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/3/IQTService3/QMSPing", ReplyAction="http://ws.qliktech.com/ANY/12/3/IQTService3/QMSPingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/3/IQTService3/QMSPingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<eStatusFlag> QMSPingAsync();
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/3/IQTService3/GetQvServicesConfigValues", ReplyAction="http://ws.qliktech.com/ANY/12/3/IQTService3/GetQvServicesConfigValuesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/3/IQTService3/GetQvServicesConfigValuesExceptionF" +
            "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetQvServicesConfigValuesResponse1> GetQvServicesConfigValuesAsync(GetQvServicesConfigValuesRequest1 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.qliktech.com/ANY/12/4/", ConfigurationName="QMS.IQTService4")]
    public interface IQTService4 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/4/IQTService4/Ping", ReplyAction="http://ws.qliktech.com/ANY/12/4/IQTService4/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/4/IQTService4/PingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<eStatusFlag> PingAsync();
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/4/IQTService4/GetKey", ReplyAction="http://ws.qliktech.com/ANY/12/4/IQTService4/GetKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/4/IQTService4/GetKeyExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetKeyResponse4> GetKeyAsync(GetKeyRequest4 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/4/IQTService4/GetTimeLimitedRequestKey", ReplyAction="http://ws.qliktech.com/ANY/12/4/IQTService4/GetTimeLimitedRequestKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/4/IQTService4/GetTimeLimitedRequestKeyExceptionFaul" +
            "t", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetTimeLimitedRequestKeyResponse4> GetTimeLimitedRequestKeyAsync(GetTimeLimitedRequestKeyRequest4 request);
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/4/IQTService4/GetSystemInformation", ReplyAction="http://ws.qliktech.com/ANY/12/4/IQTService4/GetSystemInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/4/IQTService4/GetSystemInformationExceptionFault" +
            "", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetSystemInformationResponse4> GetSystemInformationAsync(GetSystemInformationRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/4/IQTService4/QMSPing", ReplyAction="http://ws.qliktech.com/ANY/12/4/IQTService4/QMSPingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/4/IQTService4/QMSPingExceptionFault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<eStatusFlag> QMSPingAsync();
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.qliktech.com/ANY/12/4/IQTService4/GetQvServicesConfigValues", ReplyAction="http://ws.qliktech.com/ANY/12/4/IQTService4/GetQvServicesConfigValuesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Exception), Action="http://ws.qliktech.com/ANY/12/4/IQTService4/GetQvServicesConfigValuesExceptionF" +
            "ault", Name="Exception", Namespace="http://schemas.datacontract.org/2004/07/System")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetQvServicesConfigValuesResponse2> GetQvServicesConfigValuesAsync(GetQvServicesConfigValuesRequest2 request);
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseModel", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum LicenseModel {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        New = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Legacy = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseType", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum LicenseType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Publisher = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        QlikViewServer = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LogLevel", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum LogLevel {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Debug = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="NamedCALIdentificationMode", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum NamedCALIdentificationMode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserName = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MachineName = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QDSSectionAccessMode", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum QDSSectionAccessMode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UseQDSAccount = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpecifyCredentials = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QDSSettingsScope", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.FlagsAttribute()]
    public enum QDSSettingsScope {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        General = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Login = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Advanced = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 65535,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QVPRBackupSchedule", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum QVPRBackupSchedule {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Never = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Daily = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EveryXMinute = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QVPRDbProvider", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum QVPRDbProvider {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Xml = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MsSql = 1,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="QVSAuditLogLevel", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum QVSAuditLogLevel {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Basic = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Detail = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QVSAuthenticationLevel", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum QVSAuthenticationLevel {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlwaysAnonymous = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllowAnonymous = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProhibitAnonymous = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QVSCacheObjects", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.FlagsAttribute()]
    public enum QVSCacheObjects {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        License = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Settings = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDocumentList = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDocumentMetaData = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CALConfiguration = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 65535,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QVSLogFileSplitMode", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum QVSLogFileSplitMode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Never = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Daily = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weekly = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Monthly = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yearly = 4,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QVSLogVerbosity", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum QVSLogVerbosity {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 700,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Medium = 500,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 300,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QVSSettingsScope", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.FlagsAttribute()]
    public enum QVSSettingsScope {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        General = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Folders = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Documents = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Performance = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Logging = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Security = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cluster = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Distribution = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 65535,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QVSSupervisionAccountType", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum QVSSupervisionAccountType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QlikViewServer = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mount = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QVSUserDocumentFolderType", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum QVSUserDocumentFolderType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Root = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mount = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QVWSAuthenticationType", Namespace="http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects.Enums")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public enum QVWSAuthenticationType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ntlm = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Header = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomUser = 2,
    }
}
