using System;
using System.Xml.Serialization;

namespace QmsApi
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QVSNeedRestart", WrapperNamespace="http://ws.qliktech.com/QMS/12/4/", IsWrapped=true)]
    public class QVSNeedRestartRequest3 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=0)]
        public System.Guid qvsID;
        
        public QVSNeedRestartRequest3() {
        }
        
        public QVSNeedRestartRequest3(System.Guid qvsID) {
            this.qvsID = qvsID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QVSNeedRestartResponse", WrapperNamespace="http://ws.qliktech.com/QMS/12/4/", IsWrapped=true)]
    public class QVSNeedRestartResponse3 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=0)]
        public bool QVSNeedRestartResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=1)]
        public string reason;
        
        public QVSNeedRestartResponse3() {
        }
        
        public QVSNeedRestartResponse3(bool QVSNeedRestartResult, string reason) {
            this.QVSNeedRestartResult = QVSNeedRestartResult;
            this.reason = reason;
        }
    }
}
