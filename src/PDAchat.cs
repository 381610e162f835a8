/*
 * Runs a chat and server panel frame by frame. A host appends its messages straight to the shared
 * chat string, while a client only builds sendoverstring; when this device neither hosts nor has
 * joined a server, the chat shows a not-connected notice. While a send is pending, Update waits
 * about 0.4 seconds and then restarts the network transport and discovery as a client. It also
 * shows the server panel only to a host, sizes the chat text and server list, and adds databank
 * buttons until there is one per personal article title.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.Networking.Match;

public class PDAchat : MonoBehaviour
{

    public static string chatstring;
    public Text chattext;

    public InputField usernameinput;

    public InputField nameinput;

    public InputField messageinput;

    public RectTransform scrollerpic;

    public static bool isaserver = false;

    public static int serverfrequency;

    public static List<string> serverlist = new List<string>();

    public RectTransform serverstuff;

    public static int serverposition = 0;

    public RectTransform servers;

    public ScrollRect scroller;

    public static bool isfirstserver = true;

    public RectTransform text;

    public NetworkDiscovery net;

    public static bool hasconnectedtoserver = false;

    public CanvasGroup databankarticles;

    public Image content;

    public static int numberofdatabuttons = 0;

    public GameObject databankbuttons;

    public float timeelapsed;

    public static bool issendingmessage = false;

    public static string sendoverstring;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // This runs every frame, so while neither flag is set, anything put in chatstring is
        // replaced before it is shown at the end of Update.
        if (isaserver == false && hasconnectedtoserver == false)
        {
            chatstring = "Not connected to valid Alterra server";
        }



        // timeelapsed grows only while a send is pending; once it passes 0.4 seconds, about 25
        // frames at 60 fps, the network is restarted and both values are cleared.
        if (issendingmessage == true && timeelapsed > 0.4)
        {
            net.StopBroadcast();
            // The transport is shut down and initialised again before discovery is reinitialised,
            // and Initialize runs before StartAsClient so listening starts on the new setup.
            NetworkTransport.Shutdown();
            NetworkTransport.Init();
            net.Initialize();
            net.StartAsClient();
            timeelapsed = 0;
            issendingmessage = false;
        }
        else if (issendingmessage == true)
        {
            timeelapsed += Time.deltaTime;
        }

        Info.hasconnect = true;
        if (isaserver == true)
        {
            serverstuff.GetComponent<CanvasGroup>().alpha = 1;
            serverstuff.GetComponent<CanvasGroup>().blocksRaycasts = true;
        }
        else
        {
            serverstuff.GetComponent<CanvasGroup>().alpha = 0;
            serverstuff.GetComponent<CanvasGroup>().blocksRaycasts = false;
        }
        // The chat text height is set to its count of generated lines, one unit per line.
        text.sizeDelta = new Vector2(420, text.GetComponent<Text>().cachedTextGenerator.lines.Count);
        // Each listed server takes 100 units of height, so three servers give 300.
        scrollerpic.sizeDelta = new Vector2(440, serverlist.Count * 100);
        if (isaserver == false)
        {
            scroller.content = servers;
            serverstuff.GetComponent<CanvasGroup>().alpha = 0;
            serverstuff.GetComponent<CanvasGroup>().blocksRaycasts = false;
        }
        else
        {
            serverstuff.GetComponent<CanvasGroup>().alpha = 1;
            serverstuff.GetComponent<CanvasGroup>().blocksRaycasts = true;
            scroller.content = serverstuff;
        }
        chattext.text = chatstring;
        // one article button per personal article title; each takes the counter as its number
        if (numberofdatabuttons < Info.personaltitles.Count)
        {
            Instantiate(databankbuttons, content.transform);
            numberofdatabuttons++;
        }
    }


    public void sendmessage()
    {
        if (isaserver == true)
        {
            // A host appends the user name line and then the message line to its own chat text.
            chatstring = chatstring + usernameinput.text + ":\n";
            chatstring = chatstring + messageinput.text + "\n";
        }
        else
        {
            // A client leaves chatstring alone and replaces sendoverstring with the formatted
            // message.
            sendoverstring = usernameinput.text + ": \n" + messageinput.text + "\n";
        }
    }

    public void opendatabank()
    {
        // Only an alpha of exactly 0 counts as hidden; any other value hides the panel on the next
        // call.
        if (databankarticles.alpha == 0)
        {
            databankarticles.alpha = 1;
            databankarticles.blocksRaycasts = true;
        }
        else
        {
            databankarticles.alpha = 0;
            databankarticles.blocksRaycasts = false;
        }

    }
}
