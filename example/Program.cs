// Plays the Unity player's part: builds the scenes in build order, loads scene 0, then runs the
// commands typed on standard input, one a line (see README.md), and prints what happens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Kur();
        string satir;
        // Reads until the end of input. An empty line splits to one empty word and ends in the
        // unknown-command branch.
        while ((satir = Console.ReadLine()) != null)
        {
            try
            {
                Komut(satir.Trim());
            }
            catch (Exception e)
            {
                // A malformed line (a missing argument, a bad number, no matching object) throws
                // here and is reported without stopping the loop. Exceptions inside the scripts'
                // own methods are already caught by Player.Call.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }

    // Build order: 0 "Giris", 1 to 15 the levels, then "Level" and "Loading".
    public static void Kur()
    {
        // Set before any frame runs, because GUI.Reset clips drawing to this size and
        // GUITexture.GetScreenRect scales by it.
        Screen.width = 1280;
        Screen.height = 720;
        Time.timeScale = 1;
        // Registers the thumbnails Level/level1 to Level/level30 and a locked image for
        // Resources.Load; any other path loads null.
        for (int i = 1; i <= 30; i++)
            Player.resources["Level/level" + i] = Doku("level" + i);
        Player.resources["Level/levelkilitli"] = Doku("levelkilitli");
        // Built before the scene list so every level closure shares this one object. Player.Load
        // clears Player.objects, so the car leaves the frame loop and its own scripts never run.
        GameObject araba = Araba();
        Player.scenes.Clear();
        Player.scenes.Add(Sahne("Giris", Giris));
        for (int i = 1; i <= 15; i++)
        {
            // Copies the loop variable: a for loop shares one i across iterations, so capturing i
            // would give every level closure 16.
            int n = i;
            Player.scenes.Add(Sahne("Bolum" + n, () => Bolum(n, araba)));
        }
        Player.scenes.Add(Sahne("Level", LevelSec));
        Player.scenes.Add(Sahne("Loading", () => new GameObject("Loading").AddComponent<LevelYukle>()));
        // Builds scene 0 at once; its components get Awake and Start only on the first frame.
        Player.Load(0);
    }

    public static void Komut(string satir)
    {
        // Splits on single spaces, so two spaces in a row shift the later arguments by an empty
        // word.
        string[] p = satir.Split(' ');
        switch (p[0])
        {
            case "frames":
                Kare(int.Parse(p[1]));
                break;
            case "click":
                // Lasts one frame: the first GUI button whose clipped rectangle holds it takes it,
                // and Frame clears it anyway.
                Player.click = new Vector2(float.Parse(p[1]), float.Parse(p[2]));
                Kare(1);
                break;
            case "touch":
                // For example, "touch 1200 70 Began 3" holds a Began touch at (1200, 70) for three
                // frames, inside GazGUI's rectangle. Phase names must match case exactly.
                Input.touches = new[] { new Touch { position = new Vector2(float.Parse(p[1]), float.Parse(p[2])), phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), p[3]) } };
                Kare(p.Length > 4 ? int.Parse(p[4]) : 1);
                // Cleared after the frames so the touch does not carry into later commands.
                Input.touches = new Touch[0];
                break;
            case "key":
                (p[2] == "down" ? Input.down : Input.up).Add(p[1]);
                Kare(1);
                break;
            case "enter":
            case "exit":
            case "hit":
                // Only an active object with the tag is found. If there is none, the enter and
                // exit cases throw on GetComponent.
                GameObject diger = GameObject.FindWithTag(p[1]);
                // Trigger messages get the other object's Collider; the collision message gets a
                // Collision naming the other object.
                object temas = p[0] == "hit" ? (object)new Collision { gameObject = diger } : diger.GetComponent<Collider>();
                // With no object carrying AracKontrol, as in the menu scenes, First throws.
                GameObject arac = Player.objects.First(g => g.GetComponent<AracKontrol>());
                // Queued, not called: Frame runs the contacts after FixedUpdate and before Update,
                // then clears them.
                Player.contacts.Add(() => arac.SendMessage(p[0] == "enter" ? "OnTriggerEnter" : p[0] == "exit" ? "OnTriggerExit" : "OnCollisionEnter", temas));
                Kare(1);
                break;
            case "rpm":
            case "slip":
                // Gives every wheel collider in the scene the same value; Where drops objects
                // without one through the implicit bool.
                foreach (WheelCollider w in Player.objects.Select(g => g.GetComponent<WheelCollider>()).Where(w => w))
                {
                    if (p[0] == "rpm")
                        w.rpm = float.Parse(p[1]);
                    else
                        w.groundHit.sidewaysSlip = float.Parse(p[1]);
                }
                Kare(1);
                break;
            case "speed":
                // Converts km/h to m/s along z on the first object with a Rigidbody: "speed 36"
                // gives a velocity of (0, 0, 10).
                Player.objects.First(g => g.GetComponent<Rigidbody>()).GetComponent<Rigidbody>().velocity = new Vector3(0, 0, float.Parse(p[1]) / 3.6f);
                Kare(1);
                break;
            case "screen":
                // Runs no frame. It shows what the last OnGUI phase drew, since Frame resets the
                // list before each one.
                foreach (string s in GUI.drawn)
                    Console.WriteLine(s);
                foreach (GameObject g in Player.objects.Where(g => g.activeInHierarchy && g.guiTexture && g.guiTexture.enabled))
                    Console.WriteLine("GUITexture " + g.guiTexture.GetScreenRect() + " " + g.name + " " + Yaz(g.guiTexture.texture));
                break;
            case "show":
                // Takes the rest of the line after "show ", so names with spaces such as "Main
                // Camera" work; a bare "show" throws.
                Goster(satir.Substring(5));
                break;
            case "prefs":
                if (File.Exists(PlayerPrefs.path))
                    Console.Write(File.ReadAllText(PlayerPrefs.path));
                break;
            default:
                Console.WriteLine("unknown command: " + satir);
                break;
        }
    }

    static void Kare(int n)
    {
        for (int i = 0; i < n; i++)
            Player.Frame();
    }

    static void Goster(string ad)
    {
        // Searches all objects, inactive ones too, unlike GameObject.Find; the first one with the
        // name wins.
        GameObject g = Player.objects.FirstOrDefault(o => o.name == ad);
        if (g == null)
        {
            Console.WriteLine("no object " + ad);
            return;
        }
        Console.WriteLine(g.name + (g.activeInHierarchy ? " active" : " inactive"));
        foreach (Component c in g.components)
        {
            Console.WriteLine("  " + c.GetType().Name);
            // Lists public fields only, instance and static. Those declared on Component and
            // Object (gameObject, name) are left out, while Behaviour's enabled is shown.
            foreach (FieldInfo f in c.GetType().GetFields().Where(f => f.DeclaringType != typeof(Component) && f.DeclaringType != typeof(UnityEngine.Object)))
                Console.WriteLine("    " + f.Name + " = " + Yaz(f.GetValue(c)));
        }
    }

    static string Yaz(object v)
    {
        // Engine objects print by name and a component by its object's name, so an isikObj array
        // prints as [Far1, Far2]. Strings are kept whole even though they are IEnumerable.
        if (v is Component)
            return ((Component)v).gameObject.name;
        if (v is UnityEngine.Object)
            return ((UnityEngine.Object)v).name;
        if (v is IEnumerable && !(v is string))
            return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Yaz)) + "]";
        return v == null ? "null" : v.ToString();
    }

    static KeyValuePair<string, Action> Sahne(string ad, Action kur)
    {
        return new KeyValuePair<string, Action>(ad, kur);
    }

    static Texture2D Doku(string ad)
    {
        return new Texture2D(400, 200) { name = ad };
    }

    /// <summary>
    /// The GUI stub prints a style's name when no image is given, so this name labels the button in
    /// screen output.
    /// </summary>
    static GUIStyle Stil(string ad)
    {
        return new GUIStyle { name = ad };
    }

    static GameObject Parca(GameObject ust, string ad)
    {
        GameObject g = new GameObject(ad);
        g.transform.parent = ust.transform;
        return g;
    }

    static GameObject Etiketli(string ad, string tag)
    {
        GameObject g = new GameObject(ad);
        g.tag = tag;
        return g;
    }

    static void Giris()
    {
        GameObject g = new GameObject("GirisMenu");
        GirisMenu m = g.AddComponent<GirisMenu>();
        m.arkaPlan = Doku("arkaPlan");
        m.logo = Doku("logo");
        m.styles = new[] { Stil(""), Stil("oyna"), Stil("digerOyunlar") };
        g.AddComponent<ReklamInterstitial>();
    }

    static void LevelSec()
    {
        GameObject g = new GameObject("LevelMenu");
        LevelMenu m = g.AddComponent<LevelMenu>();
        m.arkaPlan = Doku("arkaPlan");
        m.logo = Doku("logo");
        m.geriButon = Stil("geri");
        m.ileriButonRes = Doku("ileri");
        m.geriButonRes = Doku("onceki");
        LevelTablo t = g.AddComponent<LevelTablo>();
        t.levelsAktiflik = new bool[31];
        t.levelsResim = new Texture2D[31];
    }

    // The GUITextures' rectangles are in screen pixels, bottom-left origin, as touches are.
    static void Bolum(int n, GameObject araba)
    {
        OyuncuOlustur o = new GameObject("OyuncuOlustur").AddComponent<OyuncuOlustur>();
        o.araclar = new[] { araba };
        o.transform.position = new Vector3(0, 0, -20);
        new GameObject("Main Camera").AddComponent<Camera1>().transform.position = new Vector3(0, 10, -40);
        GameObject menuler = new GameObject("Menüler");
        string[] adlar = { "GazGUI", "FrenGUI", "VitesGUI", "LambaGUI", "KornaGUI", "KameraGUI", "PauseGUI" };
        // Each GUITexture's transform stays at the origin, so its screen rectangle is just its
        // inset. GazGUI covers 1160..1260 by 20..120, and PauseGUI covers 1160..1260 by 600..700
        // on the 1280x720 screen.
        int[] x = { 1160, 1040, 1160, 20, 140, 260, 1160 }, y = { 20, 20, 140, 600, 600, 600, 600 };
        for (int i = 0; i < adlar.Length; i++)
        {
            GUITexture t = Parca(menuler, adlar[i]).AddComponent<GUITexture>();
            t.texture = Doku(adlar[i]);
            t.pixelInset = new Rect(x[i], y[i], 100, 100);
        }
        foreach (string tag in new[] { "1", "2", "3", "4", "Engel" })
            Etiketli(tag == "Engel" ? "Engel" : "Park" + tag, tag).AddComponent<Collider>();
        Etiketli(n.ToString(), "NextLevel");
    }

    // The car prefab; its menus stay disabled until the car's code enables them.
    static GameObject Araba()
    {
        GameObject a = new GameObject("Araba");
        a.AddComponent<Rigidbody>();
        a.AddComponent<AudioSource>();
        AracKontrol k = a.AddComponent<AracKontrol>();
        k.Wheel_FL = Parca(a, "Wheel_FL").AddComponent<WheelCollider>();
        k.Wheel_FR = Parca(a, "Wheel_FR").AddComponent<WheelCollider>();
        k.Wheel_RL = Parca(a, "Wheel_RL").AddComponent<WheelCollider>();
        k.Wheel_RR = Parca(a, "Wheel_RR").AddComponent<WheelCollider>();
        k.COM = Parca(a, "COM").transform;
        k.skidAudio = Parca(a, "Kayma").AddComponent<AudioSource>();
        k.kornaSesSource = Parca(a, "Korna").AddComponent<AudioSource>();
        k.kornaSes = new AudioClip { name = "korna" };
        k.isikObj = new[] { Parca(a, "Far1").AddComponent<Light>(), Parca(a, "Far2").AddComponent<Light>() };
        GameObject takip = Parca(a, "Kamera1");
        takip.tag = "Takip";
        takip.transform.localPosition = new Vector3(0, 3, -6);
        k.kameralar = new[] { takip, Parca(a, "Kamera2"), Parca(a, "Kamera3") };
        k.vitesIleri = Doku("vitesIleri");
        k.vitesGeri = Doku("vitesGeri");
        Parketme park = a.AddComponent<Parketme>();
        park.basardinText = Doku("basardin");
        park.sonrakiBolumText = Doku("sonrakiBolum");
        park.anaMenuText = Doku("anaMenu");
        park.digerOyunlarText = Doku("digerOyunlar");
        park.enabled = false;
        PauseMenu pause = a.AddComponent<PauseMenu>();
        pause.styles = new[] { Stil("pausePanel"), Stil("devamEt"), Stil("tekrarOyna"), Stil("anaMenu") };
        pause.enabled = false;
        HataMenu hata = a.AddComponent<HataMenu>();
        // Points at this prefab; Instantiate's field remapping makes each copy's HataMenu point at
        // that copy.
        hata.player = a;
        hata.kaybettinText = Doku("kaybettin");
        hata.tekrarOynaText = Doku("tekrarOyna");
        hata.anaMenuText = Doku("anaMenu");
        hata.digerOyunlarText = Doku("digerOyunlar");
        hata.enabled = false;
        return a;
    }
}
