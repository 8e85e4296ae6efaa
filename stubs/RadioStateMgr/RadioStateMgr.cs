// Stand-in for RadioStateMgr.exe, the device tool that powers the NFC secure element and antenna.
// It drives no device: it prints the state it is asked for and exits 0, or -1 on a wrong argument.
using System;

namespace RadioStateMgr
{
    public class RadioStateMgr
    {
        public static int Main(string[] args)
        {
            if (0 == args.Length || ("ON" != args[0] && "OFF" != args[0]))
            {
                Console.Error.WriteLine("usage: RadioStateMgr.exe ON|OFF [DEBUG]");
                return -1;
            }
            Console.WriteLine(String.Join(" ", args));
            return 0;
        }
    }
}
