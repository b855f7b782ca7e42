namespace QmsApi
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QDSNeedRestart", WrapperNamespace="http://ws.qliktech.com/QMS/12/3/", IsWrapped=true)]
    public partial class QDSNeedRestartRequest2
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/3/", Order=0)]
        public System.Guid qdsID;

        public QDSNeedRestartRequest2()
        {
        }

        public QDSNeedRestartRequest2(System.Guid qdsID)
        {
            this.qdsID = qdsID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QDSNeedRestartResponse", WrapperNamespace="http://ws.qliktech.com/QMS/12/3/", IsWrapped=true)]
    public partial class QDSNeedRestartResponse2
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/3/", Order=0)]
        public bool QDSNeedRestartResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/3/", Order=1)]
        public string reason;

        public QDSNeedRestartResponse2()
        {
        }

        public QDSNeedRestartResponse2(bool QDSNeedRestartResult, string reason)
        {
            this.QDSNeedRestartResult = QDSNeedRestartResult;
            this.reason = reason;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QVSNeedRestart", WrapperNamespace="http://ws.qliktech.com/QMS/12/3/", IsWrapped=true)]
    public partial class QVSNeedRestartRequest2
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/3/", Order=0)]
        public System.Guid qvsID;

        public QVSNeedRestartRequest2()
        {
        }

        public QVSNeedRestartRequest2(System.Guid qvsID)
        {
            this.qvsID = qvsID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QVSNeedRestartResponse", WrapperNamespace="http://ws.qliktech.com/QMS/12/3/", IsWrapped=true)]
    public partial class QVSNeedRestartResponse2
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/3/", Order=0)]
        public bool QVSNeedRestartResult;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/3/", Order=1)]
        public string reason;

        public QVSNeedRestartResponse2()
        {
        }

        public QVSNeedRestartResponse2(bool QVSNeedRestartResult, string reason)
        {
            this.QVSNeedRestartResult = QVSNeedRestartResult;
            this.reason = reason;
        }
    }
}
