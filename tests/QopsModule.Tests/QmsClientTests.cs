using System.Net;
using System.Text;
using QMS;

namespace QopsModule.Tests;

public class QmsClientTests
{
    [Fact]
    public async Task QmsClient_SendsTheServiceKey_WithTheCallsAfterIt()
    {
        var port = new Random().Next(20000, 40000);
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/QMS/");
        listener.Start();
        var keys = new List<string>();
        var server = Task.Run(async () =>
        {
            var answers = new[]
            {
                "<GetTimeLimitedServiceKeyResponse xmlns=\"http://ws.qliktech.com/QMS/12/2/\"><GetTimeLimitedServiceKeyResult>key-1</GetTimeLimitedServiceKeyResult></GetTimeLimitedServiceKeyResponse>",
                "<GetServicesResponse xmlns=\"http://ws.qliktech.com/QMS/12/2/\"><GetServicesResult xmlns:a=\"http://schemas.datacontract.org/2004/07/PIX.QMSAPI.DataObjects\">" +
                "<a:ServiceInfo><a:Address>http://qds.example/</a:Address><a:ID>6f2f5a4c-1c2b-4a0e-9a57-5b0e6d1f1d11</a:ID><a:Name>QDS@example</a:Name><a:Type>QlikViewDistributionService</a:Type></a:ServiceInfo>" +
                "</GetServicesResult></GetServicesResponse>"
            };
            foreach (var answer in answers)
            {
                var context = await listener.GetContextAsync();
                keys.Add(context.Request.Headers["X-Service-Key"]);
                var body = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + answer + "</s:Body></s:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        });

        // As QOps-StartQmcRunner does past its licence check.
        var client = QmsApi.QMSHelper.GetClient($"http://127.0.0.1:{port}/QMS/Service");
        var key = await client.GetTimeLimitedServiceKeyAsync();
        client.SetServiceKey(key);
        var services = await client.GetServicesAsync(ServiceTypes.QlikViewDistributionService);
        await server;

        Assert.Equal(new string[] { null, "key-1" }, keys);
        var service = Assert.Single(services);
        Assert.Equal(("QDS@example", ServiceTypes.QlikViewDistributionService), (service.Name, service.Type));
    }
}
