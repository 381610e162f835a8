/*
 * Builds the scene in code as GameObjects, many parts on their own named child. It fills the
 * scripts' fields, tags and listeners by hand so the scripts find what they look up. The host
 * calls build before the first frame. build makes the boot screen, HUD, add-page overlay,
 * notification line and map objects, then the small prefabs, then five page prefabs, and finally
 * live copies of four of those pages for the HUD's page list. Most controls come as a horizontal
 * and a vertical twin. The horizontal one is visible, and where a plain field exists it points at
 * that twin; the vertical group starts hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The PDA scene, as the scripts look it up: the boot screen, the main HUD, the add-page overlay,
/// the notification line, the map kit's objects and the prefabs, with their fields, tags and
/// listeners wired. Pictures are blank; nothing is drawn.
/// </summary>
public static class pdascene
{
    /// <summary>
    /// A null parent makes a root object.
    /// </summary>
    static GameObject make(string name, Transform parent)
    {
        return new GameObject(name, parent);
    }

    /// <summary>
    /// Each call makes a new object named after the part, so the component never shares an object
    /// with its siblings. The same name may repeat under different parents.
    /// </summary>
    static T add<T>(string name, Transform parent) where T : Component, new()
    {
        return new GameObject(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// Makes a template object with no parent, marked as a prefab; build and the scripts copy it
    /// rather than use it.
    /// </summary>
    static GameObject prefab(string name)
    {
        return new GameObject(name) { prefab = true };
    }

    /// <summary>
    /// Options keep their order, so value 0 is the first name: for the unit dropdown, 0 is Miles
    /// and 3 is Feet.
    /// </summary>
    static Dropdown dropdown(string name, Transform parent, params string[] options)
    {
        Dropdown d = add<Dropdown>(name, parent);
        d.AddOptions(new List<string>(options));
        return d;
    }

    /// <summary>
    /// Alpha 0 with no raycast blocking means the group starts invisible and takes no touches until
    /// a script changes it.
    /// </summary>
    static CanvasGroup hidden(string name, Transform parent)
    {
        CanvasGroup g = add<CanvasGroup>(name, parent);
        g.alpha = 0;
        g.blocksRaycasts = false;
        return g;
    }

    public static void build()
    {
        // the boot screen comes first: sliders.Start reads what bootupscript.Start loads
        GameObject bootobject = make("bootup", null);
        // bootupscript gets its canvases, buttons and groups below, after all root objects exist.
        bootupscript boot = bootobject.AddComponent<bootupscript>();
        GameObject hudobject = make("mainhud", null);
        hudobject.tag = "mainhud";
        sliders hud = hudobject.AddComponent<sliders>();
        GameObject addobject = make("addpages", null);
        additall adder = addobject.AddComponent<additall>();
        Text notifications = add<Text>("notifications", null);
        // host.frame reads the Text with this tag after every frame to print notification changes.
        notifications.gameObject.tag = "Notifications";
        GameObject manager = make("gamemanager", null);
        GoogleStaticMap map = manager.AddComponent<GoogleStaticMap>();
        // The manager and hud.map1 share one map. ObjectPosition.Awake asks the manager for it to
        // place each beacon, so it is set here before any beacon is made.
        manager.AddComponent<GameManager>().mainMap = map;
        Camera mapcamera = add<Camera>("mapcamera", null);
        // The map camera and the "you" object get the tags the scripts look them up by.
        mapcamera.gameObject.tag = "camyeah";
        make("you", null).tag = "ObjectOnMap";

        // The boot screen and HUD are Canvas components on their root objects. bootupscript holds
        // both, and the HUD gets the same two below.
        boot.bootup = bootobject.AddComponent<Canvas>();
        boot.mainhud = hudobject.AddComponent<Canvas>();
        boot.bootbutton = add<Button>("bootbutton", bootobject.transform);
        boot.percentage = add<Text>("percentage", bootobject.transform);
        boot.Alterraimage = add<Image>("logo", bootobject.transform);
        boot.circularbooter = add<Image>("circularbooter", bootobject.transform);
        boot.credits_horizontal = hidden("credits_horizontal", bootobject.transform);
        boot.credits_vertical = hidden("credits_vertical", bootobject.transform);
        // The agree toggles sit inside the hidden credits groups, so they start hidden with them.
        boot.hasagreed_horizontal = add<Toggle>("agree_horizontal", boot.credits_horizontal.transform);
        boot.hasagreed_vertical = add<Toggle>("agree_vertical", boot.credits_vertical.transform);
        // The plain field starts on the horizontal twin.
        boot.hasagreed = boot.hasagreed_horizontal;
        boot.loader = hidden("loader", bootobject.transform);
        // The loader's own Image starts empty, at fill 0.
        boot.loader.gameObject.AddComponent<Image>().fillAmount = 0;
        boot.loadingtext = add<Text>("loadingtext", boot.loader.transform);
        boot.setup_horizontal = hidden("setup_horizontal", bootobject.transform);
        boot.setup_vertical = hidden("setup_vertical", bootobject.transform);
        // The code texts sit in the setup groups, both hidden at start.
        boot.codetext = add<Text>("code", boot.setup_horizontal.transform);
        boot.codetext_vertical = add<Text>("code_vertical", boot.setup_vertical.transform);
        boot.verticalcover = hidden("verticalcover", bootobject.transform);

        // the main HUD: tab strips, scrollbars, name fields, bars and the factory reset panel
        hud.mainhud = boot.mainhud;
        // The HUD shares the boot screen's canvases and the manager's map.
        hud.bootupcanvas = boot.bootup;
        hud.map1 = map;
        // The horizontal HUD is the visible one; its vertical twin starts hidden.
        hud.HUD_horizontal = add<CanvasGroup>("horizontal", hudobject.transform);
        hud.HUD_vertical = hidden("vertical", hudobject.transform);
        // Both twins are named battery and network. host paths go through the script fields, so
        // they never depend on these names.
        hud.loadingbar = add<Image>("battery", hud.HUD_horizontal.transform);
        hud.loadingbar_vertical = add<Image>("battery", hud.HUD_vertical.transform);
        hud.wifibar = add<Image>("network", hud.HUD_horizontal.transform);
        hud.wifibar_vertical = add<Image>("network", hud.HUD_vertical.transform);
        hud.scrolltop_horizontal = add<Scrollbar>("scrollbar", hud.HUD_horizontal.transform);
        hud.scrolltop_vertical = add<Scrollbar>("scrollbar", hud.HUD_vertical.transform);
        hud.scrolltop = hud.scrolltop_horizontal;
        // Moving the horizontal scrollbar calls sliders.pagechange by name.
        hud.scrolltop_horizontal.onValueChanged.AddListener(hud, "pagechange");
        hud.pagescroller = make("tabs", hud.HUD_horizontal.transform).transform;
        hud.slidingareav = make("tabs", hud.HUD_vertical.transform).transform;
        // The name field sits in a namebar object inside the horizontal tab strip.
        hud.handle_h = add<InputField>("handle", make("namebar", hud.pagescroller).transform);
        hud.handle_v = add<InputField>("handle", hud.HUD_vertical.transform);
        hud.handle = hud.handle_h;
        hud.notificationsystem = notifications;
        hud.Notification_vertical = add<Text>("notifications", hud.HUD_vertical.transform);
        hud.pageshower = add<Text>("pageshower", hud.HUD_horizontal.transform);
        // The HUD holds this screen as a GameObject and its vertical twin as a CanvasGroup.
        hud.addpagesifnonescreen = hidden("addifnone", hudobject.transform).gameObject;
        hud.addifnonev = hidden("addifnone", hud.HUD_vertical.transform);
        // The factory reset code text lives in the hidden factoryreset group.
        hud.factoryresetimage = hidden("factoryreset", hudobject.transform);
        hud.codetext = add<Text>("code", hud.factoryresetimage.transform);
        hud.codetext_vertical = add<Text>("code_vertical", hud.HUD_vertical.transform);

        // the add-page overlay shares the HUD's scrollbar, tab strips and prefabs
        hud.addhud = addobject.AddComponent<Canvas>();
        // The overlay starts closed.
        hud.addhud.enabled = false;
        adder.thiscanvas = hud.addhud;
        // additall works on the same horizontal scrollbar, tab strips and name field as the HUD,
        // so both scripts act on one set of objects.
        adder.scrolltop = hud.scrolltop_horizontal;
        adder.parent = hud.pagescroller.gameObject;
        adder.slidingareav = hud.slidingareav;
        adder.handle = hud.handle_h;
        // Four buttons are placed on the overlay; the lines below wire three of them by method
        // name.
        adder.pings1 = add<Button>("map", addobject.transform);
        adder.databank1 = add<Button>("databank", addobject.transform);
        adder.photobutton = add<Button>("camera", addobject.transform);
        adder.connect = add<Button>("connect", addobject.transform);
        // host.tap matches these script and method pairs, so "tap additall.addpings" is refused
        // while the map button is off.
        adder.pings1.onClick.AddListener(adder, "addpings");
        adder.databank1.onClick.AddListener(adder, "adddatabank");
        adder.photobutton.onClick.AddListener(adder, "addphotos");

        // prefabs
        GameObject tab = prefab("tab");
        // Only the horizontal tab carries a pageshower script; both tabs have a name Text child.
        tab.AddComponent<pageshower>();
        add<Text>("name", tab.transform);
        GameObject tabv = prefab("tab_vertical");
        add<Text>("name", tabv.transform);
        // The HUD and the overlay hold the same prefab objects.
        hud.pages = adder.pageshower = tab;
        hud.pageshowerv = adder.pageshowerv = tabv;

        GameObject checkbox = prefab("checkbox");
        checkbox.AddComponent<Toggle>();
        // The togglescript gets the checkbox's label Text.
        checkbox.AddComponent<togglescript>().thistext = add<Text>("label", checkbox.transform);

        GameObject beaconprefab = prefab("beacon");
        beacon b = beaconprefab.AddComponent<beacon>();
        // ObjectPosition.Awake runs on each copy, taking the next index in Info.GPSlist and
        // placing the copy on the map.
        beaconprefab.AddComponent<ObjectPosition>();
        b.thistext = beaconprefab.AddComponent<TextMesh>();
        // Copies start with the label "Beacon".
        b.thistext.text = "Beacon";
        b.canvas = add<Canvas>("label", beaconprefab.transform);
        hud.beacon = beaconprefab;

        GameObject marker = prefab("journeymarker");
        // The journey marker and line are handed to the map page to copy.
        marker.AddComponent<Divereelposition>();
        GameObject line = prefab("journeyline");
        line.AddComponent<LineRenderer>();

        GameObject photo = prefab("photo");
        photoprefab p = photo.AddComponent<photoprefab>();
        // The photo's RawImage and caption Text go to its photoprefab script.
        p.thisprefab = photo.AddComponent<RawImage>();
        p.photoname = add<Text>("caption", photo.transform);

        GameObject articlebutton = prefab("articlebutton");
        articlebutton.AddComponent<Button>();
        // Article buttons carry a Connectbutton with their title Text; the connect page keeps this
        // prefab.
        articlebutton.AddComponent<Connectbutton>().thistext = add<Text>("title", articlebutton.transform);

        // Each page prefab goes to both the HUD and the overlay.
        hud.inventory = adder.inventory = inventorypage(checkbox);
        hud.pings = adder.pingscanvas = mappage(beaconprefab, marker, line);
        hud.databank = adder.databank = databankpage();
        hud.photos = adder.photos = camerapage(photo);
        hud.connect = adder.connect1 = connectpage(articlebutton);

        // the four default pages
        foreach (GameObject page in new[] { hud.inventory, hud.pings, hud.databank, hud.photos })
        {
            // Live copies are made in the order inventory, map, databank, photos; the connect page
            // stays a prefab only.
            GameObject live = Object.Instantiate(page);
            // The copy gets the prefab's name, for example "inventory".
            live.name = page.name;
            hud.listofpages.Add(live);
        }
    }

    static GameObject inventorypage(GameObject checkbox)
    {
        GameObject page = prefab("inventory");
        inventorycode inv = page.AddComponent<inventorycode>();
        // One Canvas serves as both thiscanvas and inventory.
        inv.thiscanvas = inv.inventory = page.AddComponent<Canvas>();
        inv.generictoggle = checkbox;
        GameObject horizontal = make("horizontal", page.transform);
        inv.addstuff_horizontal = add<InputField>("field", horizontal.transform);
        // The plain field starts on the horizontal twin.
        inv.addstuff = inv.addstuff_horizontal;
        inv.this_vertical = hidden("vertical", page.transform);
        inv.addstuff_vertical = add<InputField>("field", inv.this_vertical.transform);
        inv.switchbetween = add<Toggle>("switchbetween", horizontal.transform);
        // switchbetween starts on; backpack and apps keep the Toggle's own starting state.
        inv.switchbetween.isOn = true;
        inv.backpack = add<Toggle>("backpack", horizontal.transform);
        inv.apps = add<Toggle>("apps", horizontal.transform);
        inv.image = add<Image>("image", horizontal.transform);
        inv.button = add<Button>("addcheckbox", horizontal.transform);
        // The add button gets its own CanvasGroup on its object.
        inv.button.gameObject.AddComponent<CanvasGroup>();
        inv.deletecheckboxbutton = add<CanvasGroup>("deletecheckbox", horizontal.transform);
        inv.inventorygroup = add<CanvasGroup>("backpack", horizontal.transform);
        // For slots 1 to 32, each horizontal Text goes into the public field slotN by reflection,
        // under the backpack group. Its vertical twin is appended to verticaltext in the same
        // order, so field slot5 and verticaltext[4] belong to the same slot.
        for (int i = 1; i <= 32; i++)
        {
            typeof(inventorycode).GetField("slot" + i).SetValue(inv, add<Text>("slot" + i, inv.inventorygroup.transform));
            inv.verticaltext.Add(add<Text>("slot" + i, inv.this_vertical.transform));
        }
        // the checkbox list sits two levels below the page
        GameObject checklist = make("checklist", page.transform);
        // scrollbit is the checklist's RectTransform, read from the new object.
        inv.scrollbit = checklist.GetComponent<RectTransform>();
        // The content Image sits under the checklist; its vertical twin sits directly in the
        // vertical group.
        inv.contentimage = add<Image>("content", checklist.transform);
        inv.contentimagevertical = add<Image>("content", inv.this_vertical.transform);
        return page;
    }

    static GameObject mappage(GameObject beaconprefab, GameObject marker, GameObject line)
    {
        GameObject page = prefab("pingsmaps");
        page.AddComponent<Canvas>();
        // The pings script gets the beacon, marker and line prefabs to copy.
        pings map = page.AddComponent<pings>();
        map.beacon = beaconprefab;
        map.divereel = marker;
        map.linerender = line;
        make("background", page.transform).tag = "0220";
        map.this_horizontal = add<CanvasGroup>("horizontal", page.transform);
        // Horizontal controls go under h and their twins under v.
        map.this_vertical = hidden("vertical", page.transform);
        Transform h = map.this_horizontal.transform;
        Transform v = map.this_vertical.transform;
        map.zoom = add<Slider>("zoom", h);
        map.zoom_vertical = add<Slider>("zoom", v);
        map.beacontext = add<Text>("beacons", h);
        map.beacontext_vertical = add<Text>("beacons", v);
        // The beacon texts' RectTransforms are held next to the texts.
        map.beacontextimage = map.beacontext.GetComponent<RectTransform>();
        map.beacontextimage_vertical = map.beacontext_vertical.GetComponent<RectTransform>();
        // From and to start with no options, and the plain fields point at the horizontal ones.
        map.fromdrop = map.fromdrop_h = add<Dropdown>("from", h);
        map.todrop = map.todrop_h = add<Dropdown>("to", h);
        map.fromdrop_v = add<Dropdown>("from", v);
        map.todrop_v = add<Dropdown>("to", v);
        // Unit options by index are 0 Miles, 1 Kilometres, 2 Metres, 3 Feet, on both twins.
        map.measurement = map.measurement_h = dropdown("unit", h, "Miles", "Kilometres", "Metres", "Feet");
        map.measurement_v = dropdown("unit", v, "Miles", "Kilometres", "Metres", "Feet");
        map.distancetext = add<Text>("distance", h);
        map.distancetext_vertical = add<Text>("distance", v);
        // The journey end groups start hidden.
        map.journeyend = map.journeyend_horizontal = hidden("journeyend", h);
        map.journeyend_vertical = hidden("journeyend", v);
        map.input_horizontal = add<InputField>("beaconname", h);
        // Only the horizontal beacon name field is tagged.
        map.input_horizontal.gameObject.tag = "beaconinput";
        map.input_vertical = add<InputField>("beaconname", v);
        return page;
    }

    static GameObject databankpage()
    {
        GameObject page = prefab("databanks");
        databank db = page.AddComponent<databank>();
        // The databank's Canvas is on the page itself; the horizontal parts sit on a plain child.
        db.Databank = page.AddComponent<Canvas>();
        Transform h = make("horizontal", page.transform).transform;
        db.Databank_vertical = hidden("vertical", page.transform);
        Transform v = db.Databank_vertical.transform;
        // The horizontal content is a Transform holding the description, while the vertical
        // content is an Image.
        db.content = make("content", h).transform;
        db.content_vertical = add<Image>("content", v);
        db.descriptiontext = add<Text>("description", db.content);
        db.description_vertical = add<Text>("description", v);
        db.titletext = add<Text>("title", h);
        db.title_vertical = add<Text>("title", v);
        // Level 1 offers Databank (0) and Personal articles (1); levels 2 to 5 start with no
        // options.
        db.level1 = db.level1_horizontal = dropdown("level1", h, "Databank", "Personal articles");
        db.level2 = db.level2_horizontal = add<Dropdown>("level2", h);
        db.level3 = db.level3_horizontal = add<Dropdown>("level3", h);
        db.level4 = db.level4_horizontal = add<Dropdown>("level4", h);
        db.level5 = db.level5_horizontal = add<Dropdown>("level5", h);
        db.level1_vertical = dropdown("level1", v, "Databank", "Personal articles");
        db.level2_vertical = add<Dropdown>("level2", v);
        db.level3_vertical = add<Dropdown>("level3", v);
        db.level4_vertical = add<Dropdown>("level4", v);
        db.level5_vertical = add<Dropdown>("level5", v);
        // Only the horizontal level 1 and level 2 dropdowns have listeners, calling switchtolevel1
        // and switchto by name.
        db.level1_horizontal.onValueChanged.AddListener(db, "switchtolevel1");
        db.level2_horizontal.onValueChanged.AddListener(db, "switchto");
        db.Savecurrentarticle = add<Button>("save", h);
        db.editarticlename = add<Button>("editname", h);
        // One delete button is held in two fields.
        db.deletearticle = db.deletepage = add<Button>("delete", h);
        db.deletepage_vertical = add<Button>("delete", v);
        db.edit = add<Button>("edit", h);
        db.edit_vertical = add<Button>("edit", v);
        // enterarticletext and article_horizontal are the same input field.
        db.enterarticletext = db.article_horizontal = add<InputField>("article", h);
        // A host tap on databank.deletearticlefunction goes through this button.
        db.deletearticle.onClick.AddListener(db, "deletearticlefunction");
        db.editarticlename.onClick.AddListener(db, "unswitch");
        db.edit.onClick.AddListener(db, "doswitch");
        db.article_vertical = add<InputField>("article", v);
        // the category names of the blocks of titles that each choice opens
        db.level2list = new List<string> { "Data", "Lifeforms", "Equipment", "User guide" };
        db.level3list = new List<string> { "Degasi", "Background", "Lifepod logs", "Aurora crew notes", "Aurora", "Alien facilities" };
        db.level4list = new List<string> { "Degasi logs", "Degasi crew" };
        db.level4list2 = new List<string> { "Quarantine", "Disease research", "Thermal plant", "Emperor project", "Sanctuaries", "Artifacts" };
        db.level3list2 = new List<string> { "Carnivores", "Herbivores", "Other fauna", "Coral", "Flora", "Fossils" };
        db.level3list3 = new List<string> { "Tools", "Habitat", "Power", "Vehicles" };
        return page;
    }

    static GameObject camerapage(GameObject photo)
    {
        GameObject page = prefab("phototab1");
        photoscript camera = page.AddComponent<photoscript>();
        camera.thiscanvas = page.AddComponent<Canvas>();
        camera.photo = photo;
        // The live camera view is a RawImage, held both as the control and as its GameObject. show
        // reports "no picture" until it has a texture.
        camera.rawimage = add<RawImage>("camera", page.transform);
        camera.camtexture = camera.rawimage.gameObject;
        // The photo list has a display object inside the photos scroller.
        camera.scroller = add<Scrollbar>("scrollbar", page.transform);
        camera.photosscoller = make("photos", page.transform).transform;
        camera.photosdisplay = make("display", camera.photosscoller);
        camera.vertical = hidden("vertical", page.transform);
        return page;
    }

    static GameObject connectpage(GameObject articlebutton)
    {
        GameObject page = prefab("PDAconnect");
        page.AddComponent<Canvas>();
        // PDAchat reaches the network through the PDAconnect on the same page.
        PDAchat chat = page.AddComponent<PDAchat>();
        PDAconnect connect = page.AddComponent<PDAconnect>();
        chat.net = connect;
        make("background", page.transform).tag = "network";
        chat.scroller = add<ScrollRect>("scroller", page.transform);
        // The server list sits inside the scroller and is tagged clientstuff; scrollerpic is the
        // same Transform.
        chat.servers = make("servers", chat.scroller.transform).transform;
        chat.servers.gameObject.tag = "clientstuff";
        chat.scrollerpic = chat.servers;
        // the server entry that is copied for each server found
        GameObject entry = make("server", chat.servers);
        // PDAconnect copies this tagged entry. Each copy's serverbutton takes as its index the
        // last entry of PDAchat.serverlist at the moment the copy is made.
        entry.tag = "serverprefab";
        entry.AddComponent<Button>();
        entry.AddComponent<serverbutton>().thistext = add<Text>("name", entry.transform);
        chat.serverstuff = make("serverstuff", chat.scroller.transform).transform;
        chat.serverstuff.gameObject.AddComponent<CanvasGroup>();
        // The server name and password fields are found by their tags.
        add<InputField>("servername", chat.serverstuff).gameObject.tag = "nameinput";
        add<InputField>("password", chat.serverstuff).gameObject.tag = "passwordinput";
        chat.chattext = add<Text>("chat", page.transform);
        chat.text = chat.chattext.GetComponent<RectTransform>();
        chat.usernameinput = add<InputField>("username", page.transform);
        // The username field is held in two fields.
        chat.nameinput = chat.usernameinput;
        chat.messageinput = add<InputField>("message", page.transform);
        // The article list starts hidden, and its buttons are copies of the articlebutton prefab.
        chat.databankarticles = hidden("articles", page.transform);
        chat.content = add<Image>("content", chat.databankarticles.transform);
        chat.databankbuttons = articlebutton;
        return page;
    }
}
