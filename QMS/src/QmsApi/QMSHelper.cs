/*
 * Creates a QMS2Client that sends to the given host over the BasicHttpBinding_IQMS2 configuration,
 * with ServiceKeyEndpointBehaviour attached.
 */
using System.ServiceModel;

namespace QmsApi
{
  public static class QMSHelper
  {
    public static QMS.QMS2Client GetClient(string host)
    {
      var client = new QMS.QMS2Client(QMS.QMS2Client.EndpointConfiguration.BasicHttpBinding_IQMS2, new EndpointAddress(host));
      // The behaviour is added before the client is returned, so it is already on the endpoint
      // when the caller first uses the client.
      client.Endpoint.EndpointBehaviors.Add(new QMS.ServiceKeyEndpointBehaviour());
      return client;
    }
  }
}
