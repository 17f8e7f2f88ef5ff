// Stand-in for a biometric attendance device: listens on 127.0.0.1 at the port given on its command line and
// serves the punches of the plain text file named there, one punch a line: user id, date and time, verify mode
// (for example "1,2026-12-14 09:00:00,1"). It answers a request line with its answer's lines and a line "END":
// LOGS gives every punch of the file, TIME the device clock, CLEARADMIN clears its administrators.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Device
{
    public class DeviceServer
    {
        readonly TcpListener listener;
        readonly string punchesFile;

        public DeviceServer(int port, string punchesFile)
        {
            this.punchesFile = punchesFile;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Usage: Device PORT PUNCHES_FILE
        /// </summary>
        public static void Main(string[] args)
        {
            DeviceServer device = new DeviceServer(int.Parse(args[0]), args[1]);
            Console.WriteLine("Device listening on 127.0.0.1:" + device.Port + ", punches from " + args[1]);
            device.Serve();
        }

        public void Start()
        {
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                new Thread(() => Answer(client)) { IsBackground = true }.Start();
            }
        }

        void Answer(TcpClient client)
        {
            using (client)
            using (StreamReader reader = new StreamReader(client.GetStream()))
            using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" })
            {
                try
                {
                    string request;
                    while ((request = reader.ReadLine()) != null)
                    {
                        if (request == "LOGS")
                        {
                            foreach (string line in File.ReadAllLines(punchesFile))
                            {
                                if (line.Trim() != "")
                                {
                                    writer.WriteLine(line);
                                }
                            }
                        }
                        else if (request == "TIME")
                        {
                            writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                        else if (request == "CLEARADMIN")
                        {
                            // The device keeps no administrators of its own, so there is nothing left after this.
                            writer.WriteLine("OK");
                        }
                        writer.WriteLine("END");
                    }
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
