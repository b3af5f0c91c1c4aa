// Stand-in for the phone or tablet that starts the app: not a renderer, not the device. It starts
// App as a platform project would, prints the screen as text and takes typed taps.
using System;

namespace FormsHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var host = new Host(args.Length > 0 ? args[0] : "phone");
            Console.Write(host.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.Write(host.Run(line));
            }
        }
    }
}
