// Stand-in for the QuickBooks Desktop connector program (QuickbooksDesktopConnector.exe)
// that the installer starts from the install folder (StartConnectorStep, e.g. "/u").
// It appends the arguments it was started with to connector-args.log beside itself,
// then keeps running until it is stopped (killed).
using System;
using System.IO;
using System.Threading;

internal static class Program
{
    private static void Main(string[] args)
    {
        var dir = Path.GetDirectoryName(typeof(Program).Assembly.Location) ?? ".";
        File.AppendAllText(Path.Combine(dir, "connector-args.log"),
            $"{DateTime.Now:O} pid={System.Diagnostics.Process.GetCurrentProcess().Id} args={string.Join(" ", args)}{Environment.NewLine}");
        Thread.Sleep(Timeout.Infinite);
    }
}
