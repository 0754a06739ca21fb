// The start: plays the Unity engine's part. It builds the game's three scenes from the real classes, as the scene
// files would hold them, and turns lines of standard input into button presses.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    // The field types that the scene files give each script a widget of its own for.
    static Type[] widgets = { typeof(GameObject), typeof(UILabel), typeof(UISprite), typeof(UI2DSprite), typeof(TweenScale), typeof(AudioSource), typeof(Camera) };

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Start()
    {
        // LoadLevel calls this hook to fill each scene, so it must be in place before the first
        // load.
        Application.sceneBuilder = Build;
        Application.LoadLevel("Menu");
    }

    // `Name.Method arg…`, `wait S` or `show`.
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        if (words[0] == "wait")
        {
            Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
            return;
        }
        if (words[0] == "show")
        {
            Show();
            return;
        }
        // The object name is everything before the last dot, so MapUI.ShowMapUI1P looks for an
        // object named MapUI. A word with no dot, or with a dot in first place, matches nothing
        // and falls through to the message below.
        int dot = words[0].LastIndexOf('.');
        // Searches hidden objects too, in creation order, and takes the first component that has a
        // public method of that name with exactly as many parameters as there are words after the
        // first.
        var call = (from g in GameObject.all
                    where dot > 0 && g.name == words[0].Substring(0, dot)
                    from c in g.components
                    let m = c.GetType().GetMethod(words[0].Substring(dot + 1))
                    where m != null && m.GetParameters().Length == words.Length - 1
                    select new { c, m }).FirstOrDefault();
        if (call == null)
        {
            Console.WriteLine("no " + words[0] + " with " + (words.Length - 1) + " arguments in scene " + Application.loadedLevelName);
            return;
        }
        // Each word is converted to its parameter's type, so DailyBonusUI.Show 2 passes the int 2.
        // One second of frames then lets Start, Update and coroutines follow up the press.
        call.m.Invoke(call.c, call.m.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
        Wait(1);
    }

    public static void Wait(float seconds)
    {
        // Counts in fixed steps, not in deltaTime, so a wait runs the same number of frames
        // whatever Time.timeScale is, even at zero; 1 second is about 50 frames.
        for (float t = 0; t < seconds; t += Time.fixedDeltaTime)
            Application.Frame();
    }

    static void Show()
    {
        Console.WriteLine("scene " + Application.loadedLevelName + " coins " + GameData.instance.PlayerCoin);
        foreach (GameObject g in GameObject.all.Where(g => g.activeInHierarchy))
        {
            foreach (UILabel label in g.components.OfType<UILabel>())
                Console.WriteLine(g.name + " = " + label.text);
            foreach (UISprite sprite in g.components.OfType<UISprite>())
                Console.WriteLine(g.name + " [" + sprite.spriteName + "]");
        }
    }

    /// <summary>
    /// Each script gets its own object, named after its type unless a name is given. `more` adds a
    /// component ahead of the script, and `active` false hides the object before the script is
    /// added.
    /// </summary>
    static T Add<T>(string name = null, bool active = true, Type more = null) where T : Component
    {
        GameObject g = new GameObject(name ?? typeof(T).Name);
        if (more != null)
            g.AddComponent(more);
        g.SetActive(active);
        return g.AddComponent<T>();
    }

    /// <summary>
    /// Runs inside LoadLevel while Application.loading is set, so no Awake or OnEnable fires here.
    /// Every script wakes in LoadLevel's refresh afterwards, with the fields that Wire set already
    /// in place.
    /// </summary>
    static void Build(string scene)
    {
        // Only SoundManager's Awake sets instance, so this block runs on the first load alone. Of
        // what it builds, only the SoundManager and VideoPlayAddCoins objects are marked to
        // outlive later loads.
        if (SoundManager.instance == null)
        {
            UnityEngine.Object.DontDestroyOnLoad(Add<SoundManager>().gameObject);
            UnityEngine.Object.DontDestroyOnLoad(Add<VideoPlayAddCoins>().gameObject);
            ShopCoin shop = Add<ShopCoin>(null, true, typeof(UIPanel));
            int[] packs = { 1000, 5000, 12000 };
            for (int i = 0; i < packs.Length; i++)
            {
                ShopCoinItem item = Add<ShopCoinItem>("ShopCoinItem" + i);
                item.transform.parent = shop.transform;
                item.numCoin = packs[i];
                item.price = i * 2 + 0.99f;
                item.skuname = "coins" + packs[i];
            }
        }
        Add<PlayerCoinShow>();
        if (scene == "Menu")
        {
            // Creation order counts because Wire gives a script field the first instance of its
            // type, so DailyBonusUI.randomReward gets this RandomRewardUI.
            Add<RandomRewardUI>(null, true, typeof(UIPanel));
            Add<MenuUILang>();
            MapUI map = Add<MapUI>();
            Add<DailyBonusUI>(null, false);
            MenuUI menu = Add<MenuUI>();
            Wire();
            map.mapList.SetActive(false);
            new GameObject("replayOff").transform.parent = menu.buttonReplay.transform;
            // The tab's `from` is still the zero vector it was created with, so the tab starts
            // shrunk to nothing, with full size as its target.
            menu.tab.to = new Vector3(1, 1, 1);
            menu.tab.transform.localScale = menu.tab.from;
            return;
        }
        IngameUI ingameUI = Add<IngameUI>();
        PauseGameUI pause = Add<PauseGameUI>();
        if (scene == "StickManDiving")
        {
            Add<GameplayController>();
            Add<ControlStickman>();
            Add<UIDoneJump>(null, false, typeof(UIGrid));
            Add<SaveMeUI>(null, false);
            for (int i = 0; i < 12; i++)
                Add<StickmanItem>("Stickman" + i);
            for (int i = 0; i < 22; i++)
                Add<TrickItem>("Trick" + i);
        }
        else
        {
            Add<GameplayController2P>();
            Add<Ingame2PUILang>();
            Add<UIDoneJump2P>(null, false, typeof(UIGrid));
        }
        Wire();
        foreach (GameObject g in new[] { pause.PopUp, ingameUI.confirmExit, ingameUI.sticksList, ingameUI.trickList })
            g.SetActive(false);
        foreach (StickmanItem item in ingameUI.stickmanItems)
            item.transform.parent = ingameUI.sticksList.transform;
        foreach (TrickItem item in ingameUI.trickItems)
            item.transform.parent = ingameUI.trickList.transform;
    }

    // Fills each script's empty fields as the scene file would: a script field with the scene's script of that type,
    // an array with all of them, a widget field with a child object named after the field (prefixed by its owner
    // where two owners share the field's name), a sound with a blank placeholder clip.
    static void Wire()
    {
        // The list is taken once, up front, so widgets created below are not in it and no field is
        // wired to another field's new child.
        var components = GameObject.all.SelectMany(g => g.components).ToList();
        var empty = (from c in components.OfType<MonoBehaviour>()
                     from f in c.GetType().GetFields()
                     where !f.IsStatic && f.GetValue(c) == null
                     select new { c, f }).ToList();
        foreach (var e in empty)
        {
            Type type = e.f.FieldType;
            object value = components.FirstOrDefault(type.IsInstanceOfType);
            if (type.IsArray)
            {
                // Takes every component of the element type: stickmanItems gets all 12
                // StickmanItems, and with none present the field gets an empty array rather than
                // null.
                Component[] all = components.Where(type.GetElementType().IsInstanceOfType).ToArray();
                Array array = Array.CreateInstance(type.GetElementType(), all.Length);
                all.CopyTo(array, 0);
                value = array;
            }
            else if (type == typeof(AudioClip))
                value = new AudioClip { name = e.f.Name };
            else if (widgets.Contains(type))
            {
                // Counts every empty field of that name, widget or not. Fields x on objects A and
                // B give children A/x and B/x, which Run still reaches as A/x.Method because it
                // splits at the last dot.
                GameObject g = new GameObject(empty.Count(o => o.f.Name == e.f.Name) > 1 ? e.c.gameObject.name + "/" + e.f.Name : e.f.Name);
                g.transform.parent = e.c.transform;
                // A widget field always gets a new child, even when a matching component exists,
                // and this replaces the default chosen above.
                value = type == typeof(GameObject) ? g : g.AddComponent(type);
            }
            if (value != null)
                e.f.SetValue(e.c, value);
        }
    }
}
