// Stand-in for the MantraBioTime device SDK: the members GalmeRel calls. It really connects over TCP to the
// device's address and port, and talks to it in the line protocol of the device stand-in (stubs/Device): a request
// line, then the answer's lines up to a line "END".
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Sockets;

namespace MantraBioTimeDLL
{
    public static class MantraBioTime
    {
        static TcpClient client;
        static StreamReader reader;
        static StreamWriter writer;

        /// <summary>
        /// Returns 0 when connected; any other value means the device could not be reached.
        /// </summary>
        public static int ConnectTCP(int machineNo, string ip, int port, int password, int type)
        {
            try
            {
                client = new TcpClient();
                if (!client.ConnectAsync(ip, port).Wait(3000))
                {
                    client.Close();
                    return -1;
                }
                reader = new StreamReader(client.GetStream());
                writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
                return 0;
            }
            catch (Exception)
            {
                return -2;
            }
        }

        public static void DisConnectTCP(int machineNo, int type)
        {
            if (client != null)
            {
                client.Close();
            }
        }

        /// <summary>
        /// Fills the table with every punch the device holds: UserId, VDateTime and VerifyMode.
        /// </summary>
        public static void ReadAllLogData(int type, ref DataTable logs)
        {
            logs.Columns.Add("UserId", typeof(string));
            logs.Columns.Add("VDateTime", typeof(DateTime));
            logs.Columns.Add("VerifyMode", typeof(string));
            foreach (string line in Ask("LOGS"))
            {
                string[] fields = line.Split(',');
                logs.Rows.Add(fields[0].Trim(), DateTime.Parse(fields[1].Trim(), CultureInfo.InvariantCulture), fields[2].Trim());
            }
        }

        public static void GetDeviceTime(int type, ref string time)
        {
            time = Ask("TIME")[0];
        }

        /// <summary>
        /// Clears the device's administrators; true when the device did.
        /// </summary>
        public static bool ClearAdministrators(int machineNo, int type)
        {
            return Ask("CLEARADMIN")[0] == "OK";
        }

        static List<string> Ask(string request)
        {
            writer.WriteLine(request);
            List<string> answer = new List<string>();
            string line;
            while ((line = reader.ReadLine()) != null && line != "END")
            {
                answer.Add(line);
            }
            return answer;
        }
    }
}
