// A stand-in for the Unity engine's LAN discovery. Each PDA has its own loopback address, and the
// local network is the addresses 127.0.0.1 to 127.0.0.<peers>: a broadcast is a UDP datagram sent
// from the PDA's address to broadcastPort on each of them, at once on StartAsServer and then every
// broadcastInterval; a PDA started as a client listens on its own address and hands what comes in
// to OnReceivedBroadcast in its Update. Nothing leaves the loopback range.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace UnityEngine
{
    public struct NetworkPlayer
    {
        public string ipAddress;
    }

    public static class Network
    {
        // The host's settings: this PDA's address and how many addresses the local network has.
        public static string address = "127.0.0.1";
        public static int peers = 4;

        public static NetworkPlayer player
        {
            get { return new NetworkPlayer { ipAddress = address }; }
        }
    }
}

namespace UnityEngine.Networking
{
    public static class NetworkTransport
    {
        public static void Init()
        {
        }

        public static void Shutdown()
        {
        }
    }

    public class NetworkDiscovery : MonoBehaviour
    {
        public int broadcastPort = 47777;
        public int broadcastInterval = 1000;
        public string broadcastData = "HELLO";
        string payload = "HELLO";
        UdpClient listening;
        UdpClient sending;
        float nextsend;

        // Initialize takes up broadcastData as the payload that StartAsServer sends.
        public bool Initialize()
        {
            payload = broadcastData;
            return true;
        }

        public bool StartAsClient()
        {
            StopBroadcast();
            listening = new UdpClient();
            listening.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listening.Client.Bind(new IPEndPoint(IPAddress.Parse(Network.address), broadcastPort));
            return true;
        }

        public bool StartAsServer()
        {
            StopBroadcast();
            sending = new UdpClient(new IPEndPoint(IPAddress.Parse(Network.address), 0));
            send();
            return true;
        }

        public void StopBroadcast()
        {
            listening?.Close();
            sending?.Close();
            listening = null;
            sending = null;
        }

        void send()
        {
            byte[] data = Encoding.UTF8.GetBytes(payload);
            for (int i = 1; i <= Network.peers; i++)
            {
                sending.Send(data, data.Length, new IPEndPoint(IPAddress.Parse("127.0.0." + i), broadcastPort));
            }
            nextsend = PlayerLoop.time + broadcastInterval / 1000f;
        }

        void Update()
        {
            if (sending != null && PlayerLoop.time >= nextsend)
            {
                send();
            }
            while (listening != null && listening.Available > 0)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data = listening.Receive(ref from);
                OnReceivedBroadcast(from.Address.ToString(), Encoding.UTF8.GetString(data));
            }
        }

        public virtual void OnReceivedBroadcast(string fromAddress, string data)
        {
        }
    }
}

namespace UnityEngine.Networking.Match
{
    // Named by a using in src/ only.
    public class NetworkMatch : MonoBehaviour
    {
    }
}
