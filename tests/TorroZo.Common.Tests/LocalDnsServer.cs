using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace TorroZo.Common.Tests;

/// <summary>
/// dnsmasq on 127.0.0.1 and a free port, serving the MX records of the test domains; other names
/// under .test are answered as missing.
/// </summary>
public sealed class LocalDnsServer : IDisposable
{
    private readonly Process _process;

    public string EndPoint { get; }

    public LocalDnsServer()
    {
        int port;
        using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            port = ((IPEndPoint)probe.Client.LocalEndPoint!).Port;
        EndPoint = $"127.0.0.1:{port}";
        string[] mx =
        [
            "alpha.test,mx1.shared.test,10", "alpha.test,mx2.alpha.test,20", "beta.test,mx1.shared.test,10",
            "gamma.test,mx.gamma.test,20", "gamma.test,torrozo-emails-host.default.svc,10"
        ];
        var arguments = $"--no-daemon --conf-file=/dev/null --port={port} --listen-address=127.0.0.1 --bind-interfaces " +
                        "--no-resolv --no-hosts --local=/test/ --pid-file= --user=root " +
                        string.Join(" ", mx.Select(m => $"--mx-host={m}"));
        var dnsmasq = File.Exists("/usr/sbin/dnsmasq") ? "/usr/sbin/dnsmasq" : "dnsmasq";
        _process = Process.Start(new ProcessStartInfo(dnsmasq, arguments) { RedirectStandardError = true })!;
        _process.BeginErrorReadLine();
        Thread.Sleep(300);
        if (_process.HasExited)
            throw new InvalidOperationException($"dnsmasq did not start (exit {_process.ExitCode})");
    }

    public void Dispose()
    {
        _process.Kill();
        _process.WaitForExit();
        _process.Dispose();
    }
}
