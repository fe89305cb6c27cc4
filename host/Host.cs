// Console host doing Unity's part: builds the scenes, turns typed words into input, runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene as a flat list of objects, then advances it one typed line at a time: Frame
/// sets the Input and Time statics from the words, raises trigger entries by distance, and
/// broadcasts messages in a fixed order, while Screen reports one status line. The objects list and
/// inReach are shared by all methods.
/// </summary>
public static class Host
{
    public static string scene;
    public static List<GameObject> objects = new List<GameObject>();
    static List<GameObject> inReach = new List<GameObject>();

    public static void Main()
    {
        Load("OP");
        Console.WriteLine(Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Frame(line);
            Console.WriteLine(Screen());
        }
    }

    /// <summary>
    /// First match in creation order, or null in scenes without one, such as OP and End.
    /// </summary>
    public static T Find<T>() where T : Component => objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        objects.Add(o);
        return o;
    }

    static void Send(string methodName) => objects.ForEach(o => o.SendMessage(methodName));

    public static void Load(string name)
    {
        scene = name;
        // Cleared first so a request that has just been applied is not loaded again on the next
        // frame.
        SceneManager.sceneToLoad = null;
        objects.Clear();
        if (name == "OP")
        {
            Make("OPscene").AddComponent<OPscene>();
        }
        if (name == "End")
        {
            Make("RESTART").AddComponent<RESTART>();
        }
        if (name == "Main")
        {
            GameObject player = Make("Player");
            player.AddComponent<Animator>();
            PlayerCTR ctr = player.AddComponent<PlayerCTR>();
            Make("Main Camera", 0, 0, -10).AddComponent<CameraMove>().Player = player;
            Make("GameManager").AddComponent<GameManager>().Counttext = Make("Counttext").AddComponent<Text>();
            // Each public GameObject field of PlayerCTR gets its own bare object named after it;
            // names starting with G_ start hidden.
            foreach (FieldInfo field in typeof(PlayerCTR).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            {
                field.SetValue(ctr, Make(field.Name));
                objects.Last().SetActive(!field.Name.StartsWith("G_"));
            }
            Make("Pozipan", 0, 1).AddComponent<Collider2D>();
            // Spots lie at x = 2, 4, ..., 20 on y 0.
            for (int i = 0; i < 10; i++)
            {
                Make("GanGangzi_" + i, 2 * i + 2, 0).AddComponent<Collider2D>();
            }
        }
        Send("Awake");
        Send("Start");
    }

    static float Axis(string[] words, string plus, string minus) => (words.Contains(plus) ? 1 : 0) - (words.Contains(minus) ? 1 : 0);

    public static void Frame(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Input.axes["Horizontal"] = Axis(words, "right", "left");
        Input.axes["Vertical"] = Axis(words, "up", "down");
        Input.keyDown = words.Contains("esc") ? KeyCode.Escape : null;
        Time.deltaTime = 0.1f;
        PlayerCTR player = Find<PlayerCTR>();
        // An object is in reach when its x and y are both strictly within 0.5 of the player's,
        // measured before this frame's Update moves the player; with no PlayerCTR the list stays
        // empty.
        List<GameObject> near = objects.Where(o => player != null && o.GetComponent<Collider2D>() != null
            && Math.Abs(o.transform.position.x - player.transform.position.x) < 0.5f
            && Math.Abs(o.transform.position.y - player.transform.position.y) < 0.5f).ToList();
        // Only objects newly in reach get OnTriggerEnter2D, so standing on a spot fires once;
        // objects left over from an earlier scene never equal new objects.
        foreach (GameObject o in near.Except(inReach))
        {
            player.gameObject.SendMessage("OnTriggerEnter2D", o.GetComponent<Collider2D>());
        }
        inReach = near;
        if (words.Contains("click"))
        {
            Send("ChangeSceneBtn");
        }
        Send("Update");
        Send("LateUpdate");
        // Deferred until after all messages because Load clears objects, which List.ForEach in
        // Send would reject mid-iteration.
        if (SceneManager.sceneToLoad != null)
        {
            Load(SceneManager.sceneToLoad);
        }
    }

    public static string Screen()
    {
        PlayerCTR player = Find<PlayerCTR>();
        if (player == null)
        {
            return scene;
        }
        Vector3 p = player.transform.position;
        Vector3 c = Find<CameraMove>().transform.position;
        Animator animator = player.GetComponent<Animator>();
        // All components derive from Component, so this keeps active objects with no components;
        // in Main those are the ones made from PlayerCTR's fields.
        IEnumerable<string> shown = objects.Where(o => o.activeSelf && o.GetComponent<Component>() == null).Select(o => o.name);
        return $"{scene} player {p.x:F2},{p.y:F2} camera {c.x:F2},{c.y:F2},{c.z:F2} MoveX {animator.GetInteger("MoveX")} MoveY {animator.GetInteger("MoveY")} {Find<GameManager>().Counttext.text} shown {string.Join(" ", shown)}";
    }
}
