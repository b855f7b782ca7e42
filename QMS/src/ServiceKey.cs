namespace QMS {
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// Puts the service key that the management service handed out into the HTTP header
    /// X-Service-Key of every request; the service refuses a call without it.
    /// </summary>
    public class ServiceKeyClientMessageInspector : IClientMessageInspector {

        public static string ServiceKey { get; set; }

        public object BeforeSendRequest(ref Message request, System.ServiceModel.IClientChannel channel) {
            if (!request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out var property)) {
                property = new HttpRequestMessageProperty();
                request.Properties.Add(HttpRequestMessageProperty.Name, property);
            }
            if (ServiceKey != null) {
                ((HttpRequestMessageProperty)property).Headers["X-Service-Key"] = ServiceKey;
            }
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) {
        }
    }

    /// <summary>
    /// Adds the <see cref="ServiceKeyClientMessageInspector"/> to a client endpoint.
    /// </summary>
    public class ServiceKeyEndpointBehaviour : IEndpointBehavior {

        public static void SetServiceKey(string key) {
            ServiceKeyClientMessageInspector.ServiceKey = key;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) {
            clientRuntime.ClientMessageInspectors.Add(new ServiceKeyClientMessageInspector());
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) {
        }

        public void Validate(ServiceEndpoint endpoint) {
        }
    }
}
