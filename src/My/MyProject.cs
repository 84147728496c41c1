using Microsoft.VisualBasic.Devices;

namespace wininfo.My
{
    // What the Visual Basic compiler generated as My.MyProject: one shared My.Computer.
    internal static class MyProject
    {
        private static readonly Computer computer = new Computer();

        public static Computer Computer
        {
            get { return computer; }
        }
    }
}
