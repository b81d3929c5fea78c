// The console start: plays Unity's part. It builds the scenes' objects, runs frames and takes
// clicks, keys and collisions from standard input, one command a line.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Start();
        for (string l; (l = Console.ReadLine()) != null; )
            Run(l);
    }

    public static void Start()
    {
        // Index order matters: LoadLevel(0) builds the menu and 1 the game level, and LoadLevel by
        // name looks the name up in this array.
        Engine.levels = new (string, Action)[] { ("MainMenu", Menu), ("GoatSimulatorLevel", Level) };
        Application.LoadLevel(0);
        // This first frame has no objects yet, so it only carries out the pending LoadLevel(0) and
        // builds the menu at its end; the wait frame then runs the menu's Awake and Start.
        Engine.Frame(null);
        Run("wait 0.1");
    }

    static void Menu()
    {
        var m = new GameObject("Menu");
        m.AddComponent<MainMenu>();
        m.AddComponent<PlayServiceGoat>();
    }

    static void Level()
    {
        var p = new GameObject("Player") { tag = "Player" };
        p.AddComponent<Collider>();
        p.AddComponent<Points>();
        p.AddComponent<PlayServiceAchievements>();
        var g = new GameObject("Game");
        g.AddComponent<Pause>().Player = p.transform;
        g.AddComponent<Timer>().timer = 60;
        var goat = new GameObject("Goat");
        goat.AddComponent<Collider>();
        goat.AddComponent<Animation>();
        goat.AddComponent<GoatAnimate>();
        goat.AddComponent<GoatConnect>();
        var w = new GameObject("WildGoat");
        w.AddComponent<Animation>();
        w.AddComponent<GoatAnimateRandom>();
        var car = new GameObject("Car");
        car.AddComponent<Collider>();
        car.AddComponent<RoofVehicle>();
        new GameObject("Crusher").AddComponent<CrushTrigger>();
        var b = new GameObject("PauseButton");
        b.AddComponent<PauseButton>().t = b.AddComponent<GUITexture>();
    }

    public static void Run(string line)
    {
        var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        Action input = null;
        // A first word that matches no case still runs one frame with no input.
        switch (a[0])
        {
            case "click":
                input = () => Engine.click = (float.Parse(a[1]), float.Parse(a[2]));
                break;
            case "key":
                input = () => Engine.key = Enum.Parse<KeyCode>(a[1]);
                break;
            case "wait":
                // Seconds become 0.1 s frames, rounded: 0.1 gives 1 frame, 61 gives 610 and 0
                // none, though the scene still prints.
                frames = (int)Math.Round(double.Parse(a[1]) * 10);
                break;
            case "hit":
                input = () =>
                {
                    // With no object of the second name, one is made and tagged with that name, so
                    // a hit on BumperCar works without one in the level; it then gets a Collider
                    // if it lacks one.
                    var o = GameObject.Find(a[2]) ?? new GameObject(a[2]) { tag = a[2] };
                    Engine.Message(GameObject.Find(a[1]), "OnControllerColliderHit", new ControllerColliderHit { collider = o.GetComponent<Collider>() ?? o.AddComponent<Collider>() });
                };
                break;
            case "enter":
            case "exit":
                input = () => Engine.Message(GameObject.Find(a[1]), a[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", GameObject.Find(a[2]).GetComponent<Collider>());
                break;
            case "send":
                input = () => GameObject.Find(a[1]).SendMessage(a[2]);
                break;
        }
        // Input goes only into the first frame.
        for (int i = 0; i < frames; i++)
            Engine.Frame(i == 0 ? input : null);
        // The scene line comes after all frames, and drawn holds only the last frame's GUI.
        Console.WriteLine("scene: " + string.Join(" ", Engine.objects.Select(o => Path(o.transform))));
        foreach (var d in Engine.drawn)
            Console.WriteLine(d);
    }

    static string Path(Transform t)
    {
        // A Player parented to Goat prints as Goat/Player.
        return t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
    }
}
