// Stand-in for the Wi-Fi lighting controller, the device that the program's Wi-Fi panel talks to.
// It listens on TCP port 8888, takes one message per connection (the program writes it and closes),
// applies it to its own state and prints that state on one line.
// Build: mcs -out:Controller.exe stubs/Controller/Controller.cs   Run: mono Controller.exe [address] [port]
// Switch names live only in the program's pg.txt: no message carries them.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

class Controller
{
    static string power = "off";
    static int speed = 0;
    static int programme = 0;
    static int tests = 0;
    static string films = "";
    static string switches = "";
    static string user = "";
    static string password = "";

    static void Main(string[] args)
    {
        IPAddress address = args.Length > 0 ? IPAddress.Parse(args[0]) : IPAddress.Any;
        int port = args.Length > 1 ? int.Parse(args[1]) : 8888;
        TcpListener listener = new TcpListener(address, port);
        listener.Start();
        Console.WriteLine("listening " + address + ":" + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            string message = new StreamReader(client.GetStream()).ReadToEnd();
            client.Close();
            Console.WriteLine("got " + message);
            Apply(message);
            Console.WriteLine("state power=" + power + " speed=" + speed + " programme=" + programme + " tests=" + tests
                + " films=" + films + " switches=" + switches + " user=" + user.TrimEnd() + " password=" + password);
        }
    }

    static void Apply(string m)
    {
        if (m == "D_ON_E") power = "on";
        else if (m == "D_OFFE") power = "off";
        else if (m.StartsWith("QP_SP") && m.EndsWith("E")) speed = int.Parse(m.Substring(5, m.Length - 6));
        else if (m.StartsWith("QP_PR") && m.EndsWith("E")) programme = int.Parse(m.Substring(5, m.Length - 6));
        else if (m.StartsWith("QP_TE") && m.EndsWith("E")) tests++;
        else if (m.StartsWith("QP_FG") && m.Length == 106) films = List(m.Substring(5, 100), "1");
        else if (m.StartsWith("QPSWI") && m.Length == 105) switches = "on:" + List(m.Substring(5, 100), "1") + ",push:" + List(m.Substring(5, 100), "2");
        else if (m.StartsWith("QPASS_") && m.Length >= 26)
        {
            user = m.Substring(6, m.Length - 16);
            password = m.Substring(m.Length - 10);
        }
        else Console.WriteLine("unknown message");
    }

    // Numbers (from 1) of the digits equal to d, e.g. "0110..." with "1" gives "2,3".
    static string List(string digits, string d)
    {
        string s = "";
        for (int i = 0; i < digits.Length; i++)
        {
            if (digits.Substring(i, 1) == d)
            {
                s += (s == "" ? "" : ",") + (i + 1);
            }
        }
        return s;
    }
}
