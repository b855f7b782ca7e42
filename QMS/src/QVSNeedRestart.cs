namespace QMS {
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QVSNeedRestart", WrapperNamespace="http://ws.qliktech.com/QMS/12/4/", IsWrapped=true)]
    public partial class QVSNeedRestartRequest4 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=0)]
        public System.Guid qvsID;
        
        public QVSNeedRestartRequest4() {
        }
        
        public QVSNeedRestartRequest4(System.Guid qvsID) {
            this.qvsID = qvsID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QVSNeedRestartResponse", WrapperNamespace="http://ws.qliktech.com/QMS/12/4/", IsWrapped=true)]
    public partial class QVSNeedRestartResponse4 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=0)]
        public bool QVSNeedRestartResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=1)]
        public string reason;
        
        public QVSNeedRestartResponse4() {
        }
        
        public QVSNeedRestartResponse4(bool QVSNeedRestartResult, string reason) {
            this.QVSNeedRestartResult = QVSNeedRestartResult;
            this.reason = reason;
        }
    }
}
