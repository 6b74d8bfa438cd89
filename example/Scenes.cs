// The engine's part that a Unity project keeps in its scene files, done in code: scene 0 is the
// level select, scenes 1 to 20 are the levels.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    // The parts of the two purchase pop-ups that show before any answer.
    static readonly string[] ShownAtStart = { "ConfPopUp", "No", "Buy_ConfPopUp", "Buy_No" };

    /// <summary>The solution objects of the level now loaded.</summary>
    public static GameObject[] SolutionObjects = new GameObject[0];

    /// <summary>The sceneLoaded handler: builds the scene that was loaded.</summary>
    public static void Build(Scene scene, LoadSceneMode mode)
    {
        if (scene.buildIndex == 0)
        {
            BuildLevelSelect();
        }
        else if (scene.buildIndex <= 20)
        {
            BuildLevel(scene.buildIndex);
        }
    }

    /// <summary>
    /// The LevelManager with its Texts and objects wired by field name, the shop, the IAPManager
    /// and the ADManager, all under the LevelManager's object and so kept with it. The root is
    /// wired before it wakes, as a scene's saved values are.
    /// </summary>
    static void BuildLevelSelect()
    {
        GameObject root = new GameObject("LevelManager");
        root.SetActive(false);
        LevelManager manager = root.AddComponent<LevelManager>();
        foreach (FieldInfo field in typeof(LevelManager).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(manager, Child(root, field.Name, Array.IndexOf(ShownAtStart, field.Name) >= 0));
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(manager, Child(root, field.Name, true).AddComponent<Text>());
            }
        }
        foreach (BuyButton.ItemType item in Enum.GetValues<BuyButton.ItemType>())
        {
            GameObject go = Child(root, "Shop" + item, true);
            BuyButton button = go.AddComponent<BuyButton>();
            button.itemType = item;
            button.priceText = go.AddComponent<Text>();
            button.priceText.text = item.ToString();
            go.AddComponent<Button>().onClick.AddListener(button.ClickBuy);
        }
        FillStoreCatalog(Child(root, "IAPManager", true).AddComponent<IAPManager>());
        ADManager ads = Child(root, "ADManager", true).AddComponent<ADManager>();
        ads.interstitialAdUnitId = "interstitial-unit";
        ads.rewardedAdUnitId = "rewarded-video-unit";
        root.SetActive(true);
    }

    // What a store's console would hold; the example never makes the store pay.
    static void FillStoreCatalog(IAPManager shop)
    {
        var prices = new Dictionary<string, string>
        {
            [shop.STARS_50] = "0.99 EUR", [shop.STARS_100] = "1.79 EUR", [shop.STARS_150] = "2.49 EUR",
            [shop.GEMS_50] = "0.99 EUR", [shop.GEMS_100] = "1.79 EUR", [shop.GEMS_150] = "2.49 EUR",
            [shop.DIAMONDS_50] = "1.49 EUR", [shop.DIAMONDS_100] = "2.69 EUR", [shop.DIAMONDS_150] = "3.79 EUR",
            [shop.DONATE_1] = "1.00 EUR", [shop.DONATE_3] = "3.00 EUR", [shop.DONATE_10] = "10.00 EUR",
        };
        foreach (var price in prices)
        {
            UnityEngine.Purchasing.StandInStore.SetPrice(price.Key, price.Value);
        }
    }

    static void BuildLevel(int n)
    {
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider>();
        player.AddComponent<Collider2D>();
        player.AddComponent<PlayerMoveScript>();

        Trigger("Star", typeof(Star));
        Trigger("Gem", typeof(Gem));
        Trigger("Diamond", typeof(Diamond));
        Trigger("UnlockLevel" + (n + 1), GameType("UnlockLevel" + (n + 1)));
        Trigger("InterstitialAdTrigger", typeof(RequestInterstitialAd));
        Trigger("RewardedAdTrigger", typeof(RequestVideoRewardAd));

        MonoBehaviour solution = Trigger("UnlockLevel" + n + "_s", GameType("UnlockLevel" + n + "_s"));
        // Every solution trigger names its two objects solu1a and solu1b.
        SolutionObjects = new[] { new GameObject("solu1a"), new GameObject("solu1b") };
        foreach (GameObject part in SolutionObjects)
        {
            part.SetActive(false);
            solution.GetType().GetField(part.name).SetValue(solution, part);
        }
        solution.GetType().GetField("PauseBug").SetValue(solution, new GameObject("PauseBug"));

        new GameObject("Cup").AddComponent<Collider2D>().gameObject.AddComponent<CupScript>();
        new GameObject("Skull").AddComponent<Collider2D>().gameObject.AddComponent<SkullScript>();
        new GameObject("LevelControl").AddComponent<LevelControlScript>();
        new GameObject("LevelLabel").AddComponent<Text>().gameObject.AddComponent<LevelNumberScript>();
        new GameObject("Pause").AddComponent<Button>().gameObject.AddComponent<Pause>();
        new GameObject("HoldButton").AddComponent<ButtonIsPressed>();

        PlayerExample mover = player.AddComponent<PlayerExample>();
        mover.moveSpeed = 5f;
        mover.joystick = Joystick<FixedJoystick>("FixedJoystick", new Vector2(150f, 150f));
        Joystick<FloatingJoystick>("FloatingJoystick", new Vector2(0f, 0f));
    }

    static Type GameType(string name)
    {
        return typeof(LevelManager).Assembly.GetType(name);
    }

    static MonoBehaviour Trigger(string name, Type script)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Collider>();
        return (MonoBehaviour)go.AddComponent(script);
    }

    // A joystick with its background (200 wide) and handle, wired before it wakes.
    static T Joystick<T>(string name, Vector2 at) where T : Joystick
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        T stick = go.AddComponent<T>();
        stick.background = Child(go, name + "Background", true).AddComponent<RectTransform>();
        stick.background.position = at;
        stick.background.sizeDelta = new Vector2(200f, 200f);
        stick.handle = Child(stick.background.gameObject, name + "Handle", true).AddComponent<RectTransform>();
        go.SetActive(true);
        return stick;
    }

    static GameObject Child(GameObject parent, string name, bool active)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }
}
