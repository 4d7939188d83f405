// The engine's part: builds the scene in code, as a Unity scene file would hold it and wired as the
// Inspector would, then plays it from commands read one a line (see README.md).
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program {

    /// <summary>
    /// Every command that advances time does so in steps of this fixed 1/30 s, so "wait 1" runs 30
    /// frames.
    /// </summary>
    public const float FRAME = 1.0f / 30.0f;

    public static void Main(string[] args) {
        start(args);
        string line;
        while ((line = Console.ReadLine()) != null) {
            run(line);
        }
    }

    public static void start(string[] args) {
        // The invariant culture makes float.Parse in "wait" read "0.5" the same way whatever the
        // machine's locale is.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Application.persistentDataPath = option(args, "--data", "save");
        // Enum.Parse throws on a name it does not know, so a wrong --platform or --device stops
        // the program before the scene is built.
        Application.platform = Enum.Parse<RuntimePlatform>(option(args, "--platform", "LinuxPlayer"));
        iPhoneSettings.generation = Enum.Parse<iPhoneGeneration>(option(args, "--device", "Unknown"));
        // The save folder must exist before DatabaseManager writes its file into it.
        Directory.CreateDirectory(Application.persistentDataPath);
        Engine.load(build);
        // One frame runs right after loading so that the active scripts have had Start before the
        // first command arrives.
        Engine.frame(FRAME);
    }

    private static string option(string[] args, string name, string fallback) {
        int i = Array.IndexOf(args, name);
        // A flag given last with no value after it also falls back, so a lone "--data" gives
        // "save".
        return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
    }

    public static void run(string line) {
        // Only the first space splits, so a name may contain spaces, as in "Main Camera" or "Box
        // 1.2".
        string[] words = line.Trim().Split(' ', 2);
        string name = words.Length > 1 ? words[1] : "";
        switch (words[0]) {
            case "":
                return;
            case "show":
                foreach (UILabel label in Object.FindObjectsOfType(typeof(UILabel))) {
                    Console.WriteLine(label.gameObject.name + ": " + label.text);
                }
                return;
            case "wait":
                // Seconds are rounded to whole frames: "wait 0.5" runs 15 frames and "wait 0.01"
                // runs none. A wait with no number throws in float.Parse.
                int frames = (int)Math.Round(float.Parse(name) / FRAME);
                for (int i = 0; i < frames; i++) {
                    Engine.frame(FRAME);
                }
                return;
            case "click":
            case "press":
            case "release":
            case "hit":
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                return;
        }
        // The first object with exactly this name is the target, so names must differ to be
        // reachable.
        GameObject target = find(name);
        if (target == null) {
            Console.WriteLine("not on screen: " + name);
            return;
        }
        if (words[0] == "click") {
            target.SendMessage("OnClick");
        }
        else if (words[0] != "hit") {
            // "press" sends OnPress(true) and "release" sends OnPress(false).
            target.SendMessage("OnPress", words[0] == "press");
        }
        else if (Time.timeScale > 0) {
            // Physics reports a collision to the car's scripts only while the world runs.
            Managers.Instance.carControlInput.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = target });
        }
        // Only inputs end with a frame, so their effects land before the next command. "show",
        // "wait" and unknown commands return before this.
        Engine.frame(FRAME);
    }

    public static GameObject find(string name) {
        // Gives the first match in the order found, or null when no object has that name.
        foreach (Transform transform in Object.FindObjectsOfType(typeof(Transform))) {
            if (transform.gameObject.name == name) {
                return transform.gameObject;
            }
        }
        return null;
    }

    // ------------------------------------
    // The scene
    // ------------------------------------
    private static GameObject make(string name, GameObject parent = null, bool active = true) {
        GameObject go = new GameObject(name);
        if (parent != null) {
            // The parent is set before SetActive, so whether the object is active is judged under
            // its parent.
            go.transform.parent = parent.transform;
        }
        go.SetActive(active);
        return go;
    }

    // A panel: its script, a label under it for each UILabel field, and its menu buttons.
    private static GameObject panel<T>(string name, GameObject parent, bool active, params BtnMenu.Type[] buttons) where T : MonoBehaviour, new() {
        GameObject go = make(name, parent, active);
        go.AddComponent<UIWidget>();
        // GetComponent comes first so that panel<UIWidget> reuses the widget added above instead
        // of adding a second one.
        T script = go.GetComponent<T>() ?? go.AddComponent<T>();
        // Only public fields are found. Each UILabel field gets a child named after the field, and
        // that name is what "show" prints.
        foreach (FieldInfo field in typeof(T).GetFields()) {
            if (field.FieldType == typeof(UILabel)) {
                field.SetValue(script, make(field.Name, go).AddComponent<UILabel>());
            }
        }
        foreach (BtnMenu.Type type in buttons) {
            make(type.ToString(), go).AddComponent<BtnMenu>().type = type;
        }
        return go;
    }

    private static void build() {

        GameObject managersObject = make("Managers");
        Managers managers = managersObject.AddComponent<Managers>();
        managersObject.AddComponent<GameStateManager>();
        managersObject.AddComponent<GameDataManager>();
        managersObject.AddComponent<DatabaseManager>();
        managers.levelManager = managersObject.AddComponent<LevelManager>();
        managers.gameStartManager = managersObject.AddComponent<GameStartManager>();
        managers.gameEndManager = managersObject.AddComponent<GameEndManager>();
        managers.timeManager = managersObject.AddComponent<TimeManager>();
        managers.stageManager = managersObject.AddComponent<StageManager>();
        managersObject.AddComponent<AdManager>().adCompany = new AdCompanyStandIn();

        GameObject car = make("Car");
        car.AddComponent<Rigidbody>();
        managers.carControlInput = car.AddComponent<CarControlInput>();
        managers.playerManager = car.AddComponent<PlayerManager>();
        managers.collisionDetector = car.AddComponent<CollisionDetector>();

        GameObject cameraObject = make("Main Camera");
        cameraObject.transform.position = new Vector3(0, 5, -10);
        managers.camera = cameraObject.AddComponent<Camera>();
        cameraObject.AddComponent<CamSmoothFollow>().target = car.transform;

        // Sixteen levels down the road, three boxes each; traffic on the free road.
        managers.levelManager.levels = new Level[16];
        for (int n = 1; n <= 16; n++) {
            GameObject level = make("Level " + n, null, false);
            for (int i = 1; i <= 3; i++) {
                GameObject box = make("Box " + n + "." + i, level);
                // Box n.i stands at x = 4i - 8 (-4, 0, 4) and z = 20 + 10n, so level 1 is at z 30
                // and level 16 at z 180.
                box.transform.position = new Vector3(i * 4 - 8, 0, 20 + n * 10);
                box.AddComponent<Crashable>();
                if (i == 2) {
                    box.AddComponent<Rotate>();
                }
            }
            managers.levelManager.levels[n - 1] = level.AddComponent<Level>();
        }
        for (int i = 1; i <= 3; i++) {
            // Traffic stands at x -3, 0, 3 and z 50, 100, 150.
            make("Traffic " + i).AddComponent<Crashable>().transform.position = new Vector3(i * 3 - 6, 0, 50 * i);
        }

        GameObject uiObject = make("UIManager");
        UIManager uiManager = uiObject.AddComponent<UIManager>();

        GameObject hud = panel<UI_GamePlay>("UI_GamePlay", uiObject, false, BtnMenu.Type.PAUSE);
        uiManager.uiGamePlay = hud.GetComponent<UI_GamePlay>();
        uiManager.uiGamePlay.boxLevelMode = make("boxLevelMode", hud);
        // The label is moved under boxLevelMode, so hiding that box hides the label too.
        uiManager.uiGamePlay.lblCollectedItems.transform.parent = uiManager.uiGamePlay.boxLevelMode.transform;
        managers.gameStartManager.vehicleButtons = new BtnVehicle[5];
        for (int i = 0; i < 5; i++) {
            // The five buttons take the enum values 0 to 4 in order, each named after its value.
            BtnVehicle.Type type = (BtnVehicle.Type)i;
            managers.gameStartManager.vehicleButtons[i] = make(type.ToString(), hud).AddComponent<BtnVehicle>();
            managers.gameStartManager.vehicleButtons[i].type = type;
        }

        GameObject menuObject = make("UI_MainMenu", uiObject);
        UI_MainMenu menu = uiManager.uiManinMenu = menuObject.AddComponent<UI_MainMenu>();

        GameObject home = panel<UI_Home>("UI_Home", menuObject, true, BtnMenu.Type.START, BtnMenu.Type.START_FREE, BtnMenu.Type.START_LEVEL, BtnMenu.Type.RATE);
        // The menu holds each panel's UIWidget, not the panel's script.
        menu.UI_Home = home.GetComponent<UIWidget>();
        foreach (BtnSocial.Url url in new[] { BtnSocial.Url.WEB_SITE, BtnSocial.Url.FACEBOOK_PAGE, BtnSocial.Url.GOOGLE_PLUS_PAGE, BtnSocial.Url.TWITTER }) {
            make(url.ToString(), home).AddComponent<BtnSocial>().social = url;
        }
        make("BtnBuyCrashAllowance", home).AddComponent<BtnBuyCrashAllowance>();
        make("BtnTryNewGame", home).AddComponent<BtnTryNewGame>();

        GameObject levels = panel<UIWidget>("UI_Levels", menuObject, false, BtnMenu.Type.HOME);
        menu.UI_Levels = levels.GetComponent<UIWidget>();
        for (int n = 1; n <= 16; n++) {
            // There is no space in "Level" + n, so find tells these buttons apart from the level
            // objects named "Level n".
            GameObject button = make("Level" + n, levels);
            button.AddComponent<UIButton>();
            button.AddComponent<UISprite>();
            button.AddComponent<BtnLevel>().levelNumber = n;
        }

        menu.UI_Pause = panel<UI_Pause>("UI_Pause", menuObject, false, BtnMenu.Type.RESUME, BtnMenu.Type.REPLAY, BtnMenu.Type.HOME).GetComponent<UIWidget>();
        menu.UI_GameOver = panel<UI_GameOver>("UI_GameOver", menuObject, false, BtnMenu.Type.REPLAY, BtnMenu.Type.HOME).GetComponent<UIWidget>();
        menu.UI_GameWin = panel<UI_GameWin>("UI_GameWin", menuObject, false, BtnMenu.Type.NEXT, BtnMenu.Type.REPLAY, BtnMenu.Type.HOME).GetComponent<UIWidget>();
    }
}
