/*
 * Defines the request message for GetKey: it is wrapped in a GetKey element in the contract
 * namespace and has no body members, so the wrapper is sent empty.
 */
namespace QMS {
    
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="GetKey", WrapperNamespace="http://ws.qliktech.com/ANY/11/", IsWrapped=true)]
    public class GetKeyRequest {
        
        public GetKeyRequest() {
        }
    }
}
