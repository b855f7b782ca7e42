using System;
using System.Diagnostics;
using System.ServiceModel;

namespace QMS {
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="QDSNeedRestart", WrapperNamespace="http://ws.qliktech.com/QMS/12/4/", IsWrapped=true)]
public class QDSNeedRestartRequest4 {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=0)]
    public System.Guid qdsID;
    
    public QDSNeedRestartRequest4() {
    }
    
    public QDSNeedRestartRequest4(System.Guid qdsID) {
        this.qdsID = qdsID;
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ServiceModel.MessageContractAttribute(WrapperName="QDSNeedRestartResponse", WrapperNamespace="http://ws.qliktech.com/QMS/12/4/", IsWrapped=true)]
public class QDSNeedRestartResponse4 {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=0)]
    public bool QDSNeedRestartResult;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=1)]
    public string reason;
    
    public QDSNeedRestartResponse4() {
    }
    
    public QDSNeedRestartResponse4(bool QDSNeedRestartResult, string reason) {
        this.QDSNeedRestartResult = QDSNeedRestartResult;
        this.reason = reason;
    }
}

}
