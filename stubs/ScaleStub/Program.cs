// Stand-in for the shop scale on the network: the scale itself (a device) is not rebuilt here.
// It listens on a TCP port of this machine, appends what each connection sends to a file, and answers
// with the count of lines it took ("OK n"). Usage: mono ScaleStub.exe [port] [file]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ScaleStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 3001;
            string file = args.Length > 1 ? args[1] : "scale-received.txt";
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Scale stand-in listening on 127.0.0.1:" + port + ", keeping what it receives in " + Path.GetFullPath(file));
            while (true)
                Serve(listener.AcceptTcpClient(), file);
        }

        /// <summary>Takes one transfer: reads to the end of what the client sends, keeps it and answers.</summary>
        public static void Serve(TcpClient client, string file)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                string text;
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, false, 4096, true))
                    text = reader.ReadToEnd();
                File.AppendAllText(file, text);
                int lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Length;
                byte[] answer = Encoding.UTF8.GetBytes("OK " + lines);
                stream.Write(answer, 0, answer.Length);
                Console.WriteLine("Took " + lines + " lines");
            }
        }
    }
}
