/*
 * Reads the current user from the process environment and several values of the HKLM Windows NT
 * CurrentVersion registry key, then writes each as one labeled line to the console. Main does all
 * the work from top to bottom, and its only shared state is OrgName, which it fills before
 * printing it.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using wininfo.My;

namespace wininfo
{
    internal static class Module1
    {

        /// <summary>
        /// Written once in Main before it is printed.
        /// </summary>
        public static string OrgName;
        [STAThread()]
        public static void Main()
        {
            // The VB comparison treats a null result from a missing value or key as equal to the
            // empty string, so a missing or blank organization both print as None.
            if (Operators.ConditionalCompareObjectEqual(My.MyProject.Computer.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "RegisteredOrganization", null), "", false))
            {
                OrgName = "None";
            }
            else
            {
                OrgName = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "RegisteredOrganization", null));
            }
            Console.WriteLine("User name: " + Environment.UserName);
            Console.WriteLine("Domain\\User name: " + Environment.UserDomainName + @"\" + Environment.UserName);
            // Concatenating a null GetValue result adds nothing, so a missing value leaves the
            // label with no text after it.
            Console.WriteLine("Full build number: " + My.MyProject.Computer.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "BuildLabEx", null));
            Console.WriteLine("Windows Version: " + My.MyProject.Computer.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", null) + " " + My.MyProject.Computer.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "DisplayVersion", null));
            Console.WriteLine("System root: " + My.MyProject.Computer.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "SystemRoot", null));
            Console.WriteLine("Owner: " + My.MyProject.Computer.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "RegisteredOwner", null));
            Console.WriteLine("Organization: " + OrgName);
            // A 64-bit Windows counts as 8 even when this process is 32-bit; else the pointer
            // width of this process.
            int pointerSize = Environment.Is64BitOperatingSystem ? 8 : IntPtr.Size;
            // For example, a 32-bit process on 32-bit Windows gets IntPtr.Size 4 and prints x86.
            if (pointerSize == 4)
            {
                Console.WriteLine("System architecture: x86");
            }
            else if (pointerSize == 8)
            {
                Console.WriteLine("System architecture: x64");
            }
            else
            {
                Console.WriteLine("System architecture: Error");
            }
        }
    }
}
