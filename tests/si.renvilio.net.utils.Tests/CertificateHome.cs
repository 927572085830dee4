using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    // The test certificates of stubs/FursServer/make_certs.sh in a HOME of this test process's own.
    // Mono fixes the CurrentUser store's folder when a store is first opened, so every test class
    // that uses them shares this one HOME: made before any store is opened, removed when the tests end.
    static class CertificateHome
    {
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs"));
        public static readonly string Dir = Make();

        static string Make()
        {
            string home = Path.Combine(Path.GetTempPath(), "utils-certs-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
            var make = Process.Start(new ProcessStartInfo("sh", $"{Stubs}/FursServer/make_certs.sh {home}") { UseShellExecute = false });
            Assert.True(make.WaitForExit(60000) && make.ExitCode == 0, "make_certs.sh");
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(home, true);
            return home;
        }
    }
}
