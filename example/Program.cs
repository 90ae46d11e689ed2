// The start: plays the engine's part for the scripts in src/. It builds the scene, starts the stand-in
// game server, calls Awake and Start, then runs one frame (Update, then OnGUI) for each command read:
// show | click N | type N TEXT | mouse down X Y | mouse move X Y | mouse up | key Z|X|Y
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length == 2)
        {
            Screen.width = int.Parse(args[0]);
            Screen.height = int.Parse(args[1]);
        }
        using var server = new GameServer(MyDemo.port);
        Run(Console.In);
    }

    public static void Run(TextReader input)
    {
        GameObject.scene.Clear();
        Application.quit = Input.button = false;
        Screen.resolutions = new[] { new Resolution { width = 800, height = 480 }, new Resolution { width = 1600, height = 960 } };

        var menu = new GameObject("Menu").AddComponent<Layout_Menu>();
        menu.guiSkin = new[] { null, new GUISkin { name = "Blue" }, new GUISkin { name = "Dark" } };
        new GameObject("Socket") { tag = "Tag_Socket" }.AddComponent<MyDemo>();
        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 1, -10);
        Camera.main = camera.AddComponent<Camera>();
        var cube = new GameObject("Cube");
        cube.AddComponent<BoxCollider>();
        cube.AddComponent<NewBehaviourScript>();

        Call("Awake");
        Call("Start");
        for (string line; !Application.quit && (line = input.ReadLine()) != null;)
        {
            var words = line.Split(' ', 3);
            Input.buttonDown = Input.buttonUp = false;
            Input.keyDown = null;
            GUILayout.click = GUILayout.typedAt = -1;
            // The GUI event has the pointer with y down; Input has it with y up.
            var e = Event.current = new Event { mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) };
            switch (words[0])
            {
                case "click": GUILayout.click = int.Parse(words[1]); break;
                case "type": (GUILayout.typedAt, GUILayout.typed) = (int.Parse(words[1]), words.Length > 2 ? words[2] : ""); break;
                case "key": Input.keyDown = Enum.Parse<KeyCode>(words[1]); break;
                case "mouse":
                    var m = line.Split(' ');
                    if (m.Length > 3) Input.mousePosition = new Vector3(float.Parse(m[2]), float.Parse(m[3]), 0);
                    var point = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
                    (e.delta, e.mousePosition) = (point - e.mousePosition, point);
                    if (m[1] == "down") (e.type, Input.buttonDown, Input.button) = (EventType.MouseDown, true, true);
                    if (m[1] == "up") (e.type, Input.buttonUp, Input.button) = (EventType.MouseUp, true, false);
                    if (m[1] == "move" && Input.button) e.type = EventType.MouseDrag;
                    break;
            }
            Call("Update");
            GUI.skin = null;
            GUILayout.pass.Clear();
            Call("OnGUI");
            if (words[0] != "show") continue;
            for (var i = 0; i < GUILayout.pass.Count; i++) Console.WriteLine($"{i} {GUILayout.pass[i]}");
            foreach (var g in GameObject.scene) Console.WriteLine($"{g.name} {g.transform.position}");
        }
    }

    // As the engine does, a script's exception is printed and the frames go on.
    static void Call(string method)
    {
        foreach (var script in GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
        {
            try { script.GetType().GetMethod(method)?.Invoke(script, null); }
            catch (TargetInvocationException e) { Console.WriteLine($"{e.InnerException.GetType().Name}: {e.InnerException.Message}"); }
        }
    }
}
