/*
 * These tests run the wininfo entry point against a temporary registry store, capture what it
 * prints and compare the lines. Run swaps Console.Out for a StringWriter, invokes the entry point
 * and then restores the console. Every test writes the same CurrentVersion key, so values one test
 * sets remain visible to tests that run later.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace wininfo.Tests
{
    public class Module1Tests
    {
        private const string Key = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        // A new Mono registry store, so that the tests never write the machine's own.
        static Module1Tests()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
        }

        private static string[] Run()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Assembly.Load("wininfo").EntryPoint.Invoke(null, null);
            Console.SetOut(console);
            // Output that ends in a newline leaves an empty last element after splitting, which is
            // why expected arrays end with "".
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        }

        [Fact]
        public void PrintsEveryValue()
        {
            Registry.SetValue(Key, "BuildLabEx", "22631.1.amd64fre");
            Registry.SetValue(Key, "ProductName", "Windows 11 Pro");
            Registry.SetValue(Key, "DisplayVersion", "23H2");
            Registry.SetValue(Key, "SystemRoot", @"C:\WINDOWS");
            Registry.SetValue(Key, "RegisteredOwner", "Ada");
            Registry.SetValue(Key, "RegisteredOrganization", "Engines");

            // ProductName and DisplayVersion are expected on a single line, joined by one space.
            Assert.Equal(new[]
            {
                "User name: " + Environment.UserName,
                @"Domain\User name: " + Environment.UserDomainName + @"\" + Environment.UserName,
                "Full build number: 22631.1.amd64fre",
                "Windows Version: Windows 11 Pro 23H2",
                @"System root: C:\WINDOWS",
                "Owner: Ada",
                "Organization: Engines",
                "System architecture: x64",
                "",
            }, Run());
        }

        [Fact]
        public void EmptyOrMissingOrganizationPrintsNone()
        {
            Registry.SetValue(Key, "RegisteredOrganization", "");
            Assert.Contains("Organization: None", Run());

            // The key is opened writable because DeleteValue needs write access. The value was set
            // just before, so DeleteValue finds it and does not throw.
            Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", true).DeleteValue("RegisteredOrganization");
            Assert.Contains("Organization: None", Run());
        }
    }
}
