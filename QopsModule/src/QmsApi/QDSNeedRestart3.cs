/*
 * Defines the wrapped SOAP request and response message contracts for a QDSNeedRestart operation:
 * the request sends a single Guid, and the reply returns a boolean result with a reason string.
 */
namespace QmsApi {
    using System;
    
    
    /// <summary>
    /// IsWrapped=true makes WCF enclose the body members in one element named QDSNeedRestart, so
    /// that name and namespace must match the service.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="QDSNeedRestart", WrapperNamespace="http://ws.qliktech.com/QMS/12/4/", IsWrapped=true)]
    public class QDSNeedRestartRequest3 {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=0)]
        public System.Guid qdsID;

        /// <summary>
        /// Leaves qdsID as Guid.Empty until the caller sets it.
        /// </summary>
        public QDSNeedRestartRequest3() {
        }

        public QDSNeedRestartRequest3(System.Guid qdsID) {
            this.qdsID = qdsID;
        }
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="QDSNeedRestartResponse", WrapperNamespace="http://ws.qliktech.com/QMS/12/4/", IsWrapped=true)]
    public class QDSNeedRestartResponse3 {
        
        /// <summary>
        /// Order fixes the sequence on the wire, so the boolean result comes before reason.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=0)]
        public bool QDSNeedRestartResult;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.qliktech.com/QMS/12/4/", Order=1)]
        public string reason;
        
        /// <summary>
        /// Leaves the result false and reason null until they are filled.
        /// </summary>
        public QDSNeedRestartResponse3() {
        }

        public QDSNeedRestartResponse3(bool QDSNeedRestartResult, string reason) {
            this.QDSNeedRestartResult = QDSNeedRestartResult;
            this.reason = reason;
        }
    }
}
