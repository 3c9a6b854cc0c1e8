/*
 * Views a message as a webhook call: the HTTP method is stored in Title and the endpoint in
 * RecipientAddressesInString.
 */
using System.Net.Http;

namespace TorroZo.Common.Messaging;

public class WebhookPayload : TorroZoMessage
{
    public HttpMethod HttpMethod
    {
        get
        {
            try
            {
                // Titles that HttpMethod rejects, including null or empty ones, fall back to POST.
                return new HttpMethod(Title);
            }
            catch
            {
                return HttpMethod.Post;
            }
        }
        set => Title = value.ToString();
    }

    public string Endpoint
    {
        get => RecipientAddressesInString;
        set => RecipientAddressesInString = value;
    }
}
