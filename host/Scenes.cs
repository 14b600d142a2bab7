/*
 * Registers every scene with the engine in build order and loads the first. Order gives each
 * scene's name and Builders its builder, matched by index. Each builder only creates objects and
 * wires fields, using Obj, Make, Label, WithAnimation and Set. FillBlanks then runs on the
 * finished scene and gives every editor-visible Unity-object field still left null a new object of
 * its own.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes in build order, each with just the objects, names, tags and components that its
/// scripts look up. A field that the Unity editor would fill and the scene leaves blank gets a new
/// blank object named after the field.
/// </summary>
public static partial class Scenes
{
    /// <summary>
    /// A position in this array is a build index: 8 is "LoadingScene", which LoadingScr opens by
    /// name, and 10 is "location1-city".
    /// </summary>
    public static readonly string[] Order =
    {
        "belvilioGameLogo1", "belvilioGameLogo2", "MenuMain", "MenuStart", "MenuShop", "MenuSettings",
        "MenuAchievementsdqfc", "MenuTutor-pics", "LoadingScene", "endlessmap1", "location1-city",
        "location2-forestjungle", "location3-subway",
    };

    /// <summary>
    /// Must list a builder for each name in Order, in the same order. Start indexes this array with
    /// each position of Order, so a shorter array throws.
    /// </summary>
    static readonly Action[] Builders =
    {
        Logo1, Logo2, MenuMain, MenuStart, MenuShop, MenuSettings, Achievements, Tutorial, Loading,
        () => Level(9), () => Level(10), () => Level(11), () => Level(12),
    };

    /// <summary> A fresh engine with every scene registered, and scene 0 loaded. </summary>
    public static void Start()
    {
        // The engine is reset before any scene is registered.
        Engine.Reset();
        for (int i = 0; i < Order.Length; i++)
        {
            // Copying to a local makes each lambda keep its own builder. A for loop shares its i
            // across iterations, so reading Builders[i] inside the lambda would see 13 and throw.
            var build = Builders[i];
            // FillBlanks runs after the builder, so it fills only what the builder left blank.
            Engine.AddScene(Order[i], () => { build(); FillBlanks(); });
        }
        Engine.LoadScene(0);
    }

    static GameObject Obj(string name, Transform parent = null, string tag = null)
    {
        var go = new GameObject(name);
        // A null tag leaves the object's default tag untouched.
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.SetParent(parent);
        return go;
    }

    static T Make<T>(string name, Transform parent = null, string tag = null) where T : Component =>
        Obj(name, parent, tag).AddComponent<T>();

    static Text Label(string name, Transform parent = null) => Make<Text>(name, parent);

    /// <summary>
    /// Returns the same component, so a field can be assigned and given an Animation in one
    /// expression.
    /// </summary>
    static T WithAnimation<T>(T c) where T : Component
    {
        c.gameObject.AddComponent<Animation>();
        return c;
    }

    /// <summary> Sets a field by name, private ones too (what the editor's inspector does). </summary>
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    static void FillBlanks()
    {
        // Takes a snapshot with ToList because filling adds objects while the loop runs. Objects
        // created here are not filled in turn. Each type from the component's own up to
        // MonoBehaviour is read with DeclaredOnly, so every field is visited once.
        foreach (var mb in Engine.Objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList())
            for (var t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only public or [SerializeField] fields count, as in the editor.
                    bool editable = f.IsPublic || f.IsDefined(typeof(SerializeField));
                    // Fields that are not Unity objects, or that already hold a value, are left
                    // alone.
                    if (!editable || !typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) || f.GetValue(mb) != null) continue;
                    if (f.FieldType == typeof(Texture)) f.SetValue(mb, new Texture { name = f.Name });
                    else if (f.FieldType == typeof(GameObject)) f.SetValue(mb, Obj(f.Name));
                    else if (f.FieldType == typeof(Transform)) f.SetValue(mb, Obj(f.Name).transform);
                    else f.SetValue(mb, Obj(f.Name).AddComponent(f.FieldType));
                }
    }

    /// <summary> The menu music, one in every menu scene; MenuMusic keeps the first copy. </summary>
    static void Music()
    {
        var music = Obj("MenuMusic");
        music.AddComponent<AudioSource>();
        music.AddComponent<MenuMusic>();
        music.AddComponent<ForMenuMusicOffOn>();
    }

    static void Logo1()
    {
        Make<AdManager>("AdManager");
        Make<LogoBelvilioScriptLoader>("LogoBelvilio");
    }

    static void Logo2()
    {
        // The title label carries an Animation added by WithAnimation.
        Make<LogoGameScriptLoader>("LogoGame").titleGame = WithAnimation(Label("titleGame"));
    }

    static void MenuMain()
    {
        Music();
        Make<FirstConnectToGPG>("GPG");
        var menu = Make<MenuManager>("MenuManager");
        menu.socialnetworksB = WithAnimation(Make<Button>("socialnetworksB"));
        menu.gpgIn = Obj("gpgIn");
        menu.gpgOut = Obj("gpgOut");
        menu.gpgConnectCheck = Obj("gpgConnectCheck");
        var labels = Make<MenuMainT>("MenuMainT");
        // Each label is a child of the object that MenuManager toggles.
        labels.gpgIn = Label("gpgInLabel", menu.gpgIn.transform);
        labels.gpgOut = Label("gpgOutLabel", menu.gpgOut.transform);
        labels.gpgConnectT = Label("gpgConnectT", menu.gpgConnectCheck.transform);
        Make<TransitionManager>("TransitionManager");
    }

    static void MenuStart()
    {
        Music();
        Make<StartManager>("StartManager");
        var labels = Make<MenuStartT>("MenuStartT");
        labels.messPrevStar = Label("NeedPrvStar");
        // The same Text is shared by MenuStartT and TransitionManager.
        Make<TransitionManager>("TransitionManager").NeedPrvStar = labels.messPrevStar;
    }

    static void MenuShop()
    {
        Music();
        var shop = Make<ShopManager>("ShopManager");
        shop.letersShopMenu = WithAnimation(Label("letersShopMenu"));
        // Each of the 40 colors has two parts: a button object named with a capital C, with a lock
        // child, stored as a Transform in the shop field "Color" + i; and a separate Image stored
        // in the field "color" + i. Only color1 keeps the default color; the rest are grey (0.5,
        // 0.5, 0.5, 1).
        for (int i = 1; i <= 40; i++)
        {
            var button = Obj("Color" + i);
            Obj("lock" + i, button.transform);
            Set(shop, "Color" + i, button.transform);
            var image = Make<Image>("color" + i);
            if (i > 1) image.color = new Color(0.5f, 0.5f, 0.5f, 1f);
            Set(shop, "color" + i, image);
        }
        Make<MenuShopT>("MenuShopT");
        Make<TransitionManager>("TransitionManager");
    }

    static void MenuSettings()
    {
        Music();
        var settings = Make<SettingsManager>("SettingsManager");
        settings.slider2 = Make<Slider>("slider2");
        // The slider runs from 1 to 25.
        settings.slider2.minValue = 1;
        settings.slider2.maxValue = 25;
        Make<MenuSettingsT>("MenuSettingsT");
        Make<TransitionManager>("TransitionManager");
    }

    static void Achievements()
    {
        Music();
        Make<AchiveDqfc>("AchiveDqfc");
        Make<TransitionManager>("TransitionManager");
    }

    static void Tutorial()
    {
        Music();
        Make<TransitionManager>("TransitionManager");
    }

    static void Loading()
    {
        var tips = Make<LoadingT>("LoadingT");
        // Each tip label is written to the LoadingT field of the same name and also gathered, as
        // its GameObject, into textS in the order of the names.
        tips.textS = new[] { "text1", "text2", "text3", "text5", "text6", "text7", "text8" }.Select(n =>
        {
            var label = Label(n);
            Set(tips, n, label);
            return label.gameObject;
        }).ToArray();
        Make<LoadingScr>("LoadingScr");
    }
}
