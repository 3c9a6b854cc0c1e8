using System.Diagnostics;

namespace TorroZo.Common.Tests;

/// <summary>
/// dnsmasq on the loopback address 127.0.0.2 and the DNS port, serving the MX records of the test domains; other names
/// under .test are answered as missing.
/// </summary>
public sealed class LocalDnsServer : IDisposable
{
    private readonly Process _process;

    public string EndPoint { get; }

    public LocalDnsServer()
    {
        // Port 53 with no port in the setting, as a name server is usually given.
        EndPoint = "127.0.0.2";
        string[] mx =
        [
            "alpha.test,mx1.shared.test,10", "alpha.test,mx2.alpha.test,20", "beta.test,mx1.shared.test,10",
            "gamma.test,mx.gamma.test,20", "gamma.test,torrozo-emails-host.default.svc,10"
        ];
        var arguments = $"--no-daemon --conf-file=/dev/null --port=53 --listen-address={EndPoint} --bind-interfaces " +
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
