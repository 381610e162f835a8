using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

/// <summary>
/// Uses one discovery component for both roles: it listens as a client until this device hosts.
/// Each change of role or payload stops the broadcast, restarts NetworkTransport, then calls
/// Initialize and StartAsClient or StartAsServer again.
/// </summary>
public class PDAconnect : NetworkDiscovery
{
    public static string servername = "Server";
    public static int thisfrequency;
    private string password;
    public GameObject servernameinput;
    public GameObject passwordinput;
    private bool requirespassword;
    public GameObject serverprefab;
    public GameObject parent;
    public NetworkDiscovery netdiscover;
    public GameObject background;

    private void Start()
    {
        // Listening starts at once, so servers already broadcasting show up before the user does
        // anything.
        Initialize();
        StartAsClient();
        background = GameObject.FindWithTag("network");
        parent = GameObject.FindWithTag("clientstuff");
        serverprefab = GameObject.FindWithTag("serverprefab");
        servernameinput = GameObject.FindWithTag("nameinput");
        passwordinput = GameObject.FindWithTag("passwordinput");
    }

    public void createserver()
    {
        // The int overload of Random.Range excludes the upper bound, so the frequency is always
        // four digits (1000 to 9998). Both receive paths read it as exactly four characters.
        thisfrequency = Random.Range(1000, 9999); // the frequency is random
        // This only picks the frequency and sets the role. Broadcasting starts in initalizeserver.
        PDAchat.isaserver = true; // we are a server

    }

    public void initalizeserver()
    {
        servername = servernameinput.GetComponent<InputField>().text; 
        // the server name is text equal to that of the input field
        password = passwordinput.GetComponent<InputField>().text; 
        // so is the password
        requirespassword = false;
        if (password != string.Empty)
        {
            requirespassword = true; 
            // if the password is not empty, then it requires a password
        }
        // The broadcast has to be stopped before broadcastData changes, because the payload is
        // taken up by Initialize and StartAsServer below.
        StopBroadcast(); 
        
        // make the broadcast data from the frequency, server name and (extra spaces)
        string newdata = thisfrequency + " " + servername.Length + " " + servername + "   ";
        // chat string is said
        PDAchat.chatstring = "Server initalized.  Name: " + servername + ".\n" + "Password required: " + requirespassword + ".\n";
        // broadcast the data
        broadcastData = newdata.Length + newdata + PDAchat.chatstring;
        // reset the network transport i.e the broadcast system
        NetworkTransport.Shutdown();
        NetworkTransport.Init();
        // start as a server
        Initialize();
        // Initialize must come after broadcastData is set, or the previous payload would go out.
        StartAsServer();
    }

    /// <summary>
    /// Returns this device to listening as a client after hosting.
    /// </summary>
    public void endserver()
    {
        // turn off the network discovery
        Destroy(netdiscover);
        // stop the brocast
        StopBroadcast();
        // reset the network table
        NetworkTransport.Shutdown();
        NetworkTransport.Init();
        Initialize();
        StartAsClient();
        PDAchat.isaserver = false;
    }

    public void sendmessage()
    {
        if (PDAchat.isaserver == true)
        {
            // stop broadcast
            StopBroadcast(); 
            // reset network transport
            NetworkTransport.Shutdown();
            NetworkTransport.Init();
            // broadcast data
            string newdata = thisfrequency + " " + servername.Length + " " + servername + "   ";
            // Same layout as in initalizeserver, with the current chat text appended so listeners
            // get the latest history.
            broadcastData = newdata.Length + newdata + PDAchat.chatstring;
            // initalize as server and broadcast
            Initialize();
            StartAsServer();
            PDAchat.issendingmessage = true;
            // we are sending message
            Debug.Log("here");
        }
        else if(PDAchat.isaserver == false)
        {
            // we are a client
            // so stop broadcast
            StopBroadcast();
            // reset the network transport
            NetworkTransport.Shutdown();
            NetworkTransport.Init();
            // as a client (e.g a PDA), broadcast the message with the server's frequency
            broadcastData = PDAchat.serverfrequency + PDAchat.sendoverstring;
            // Initialize takes up the payload, so it comes after broadcastData is set.
            Initialize();
            // A client sends by briefly broadcasting itself. Its payload is the server's frequency
            // followed by the message, which the server matches against thisfrequency.
            StartAsServer();
            PDAchat.issendingmessage = true;
        }
    }

    public override void OnReceivedBroadcast(string fromAddress, string data)
    {
        // if were not a server
        if (PDAchat.isaserver == false)
        {
            // Needs at least the two-character length prefix.
            if (data == null || data.Length < 2)
            {
                return;
            }
            // get the length of the broadcast's header
            int headerlength;
            int serverFrequency;
            // If parsing fails, headerlength stays 0, which the check below turns away.
            int.TryParse(data.Substring(0, 2), out headerlength);
            // Keeps Substring(0, headerlength) inside the received data, and only a server's
            // broadcast: its four-digit frequency and a space follow the prefix, while a client's
            // message starts with the frequency itself.
            if (headerlength < 7 || headerlength > data.Length || !int.TryParse(data.Substring(2, 4), out serverFrequency) || data[6] != ' ')
            {
                return;
            }
            // we have loaded up the game i.e the PDA
            if (Info.hasloadedup == true)
            {
                // true if we sent it ourselves or it is listed already
                bool islisted = Network.player.ipAddress == fromAddress;
                // for all the things in the serverlist
                for (int i = 0; i < PDAchat.serverlist.Count; i++)
                {
                    // if the broadcast data is already in the serverlist
                    if (PDAchat.serverlist[i] == data.Substring(0, headerlength))
                    {
                        islisted = true; 
                        break;
                    }
                }
                // Each distinct prefix-plus-header string gets one list entry and one prefab.
                if (islisted == false)
                {
                    //add the the thing to the serverList
                    PDAchat.serverlist.Add(data.Substring(0, headerlength));
                    // and instatiate the prefab
                    Instantiate(serverprefab, parent.transform);
                }
                // if we have already connected to the server and the frequency we are on and the
                // broadcast's frequency are the same, meaning that we just got some more chat data, then
                if (PDAchat.hasconnectedtoserver == true && PDAchat.serverfrequency == serverFrequency)
                {
                    // The chat starts at the prefix value, not at prefix + 2. In the 16-character
                    // example it starts at index 16, so the last two padding spaces lead the chat
                    // text.
                    // take the chat data, and load the chat string with it
                    PDAchat.chatstring = data.Substring(headerlength, data.Length - headerlength);
                }
            }
        }
        else if (PDAchat.isaserver == true) // if we are a server
        {
            // and the frequencyOfBroadcast same as thisfrequency
            int messageFrequency;
            // Keeps only messages whose first four characters equal this server's frequency.
            if (data != null && data.Length >= 4 && int.TryParse(data.Substring(0, 4), out messageFrequency) && messageFrequency == thisfrequency)
            {
                // Everything after the frequency is appended to the host's chat. It goes out to
                // listeners with the next sendmessage.
                PDAchat.chatstring += data.Substring(4, data.Length - 4);
            }
        }
    }
}
