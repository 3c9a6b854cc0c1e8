/*
 * Views a template as a webhook: the HTTP method is kept in MessageTitle and the endpoint in
 * RecipientAddressesInString.
 */
using System.Net.Http;

namespace TorroZo.Common.Messaging;

public class Webhook : TorroZoMessageTemplate
{
    public HttpMethod HttpMethod
    {
        get
        {
            try
            {
                // A null, empty or malformed title makes the HttpMethod constructor throw, so the
                // getter falls back to POST.
                return new HttpMethod(MessageTitle);
            }
            catch
            {
                return HttpMethod.Post;
            }
        }
        set => MessageTitle = value.ToString();
    }

    public string Endpoint
    {
        get => RecipientAddressesInString;
        set => RecipientAddressesInString = value;
    }
}
