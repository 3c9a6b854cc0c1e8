/*
 * Caller details: the IP address, user agent and username are required, and UserId defaults to 0.
 */
using System.Net;

namespace TorroZo.Common.Security
{
    public class RemoteUserDetail
    {
        public required IPAddress RemoteIp { get; set; }
        public required string UserAgent { get; set; }
        public required string Username { get; set; }
        public long UserId { get; set; }
    }
}
