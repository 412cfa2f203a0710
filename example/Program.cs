// The example host: plays Unity's part for the scripts on the stand-in. It builds each scene's objects,
// runs frames with the keys read from standard input and sends the engine's messages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Parsing and printing use the invariant culture, so a command such as "move Boat 1.5 0 0" reads
// 1.5 and positions print with a dot on any machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// The objects of the loaded scenes, in creation order. Only these get Start and Update or are
// printed, and Print follows this order.
List<GameObject> live = new List<GameObject>();
// Objects that have had Start. It is never cleared, but a scene load makes new objects, so each of
// them still gets Start once.
HashSet<GameObject> started = new HashSet<GameObject>();

// Every scene object goes through here so that it joins live. An object made any other way is
// never updated or printed.
GameObject Make(string name, float x, float y, float z) {
    GameObject made = new GameObject(name);
    made.transform.position = new Vector3(x, y, z);
    live.Add(made);
    return made;
}

void Crab(string name, float z, KeyCode left, KeyCode right) {
    GameObject crab = Make(name, 0, 0, z);
    CrabMovementScript movement = crab.AddComponent<CrabMovementScript>();
    movement.leftInput = left;
    movement.rightInput = right;
    crab.AddComponent<ResetAxis>();
    // The tests show DeathResetPosition moving its object to (0, y, z), so a kill returns each
    // crab to its own side: -3 for purple, 3 for orange.
    crab.AddComponent<DeathResetPosition>().z = z;
    crab.AddComponent<KillZoneBehaviour>();
    crab.AddComponent<CrabFightingBehaviour>();
}

void Crabs() {
    Crab("PurpleCrab", -3, KeyCode.A, KeyCode.D);
    Crab("OrangeCrab", 3, KeyCode.LeftArrow, KeyCode.RightArrow);
}

// A scene name with no case builds nothing. The menu's Credits button loads "Credits" as Single,
// which clears live and leaves an empty scene.
void Build(string scene) {
    switch (scene) {
    case "Splash":
        Make("System", 0, 0, 0).AddComponent<SplashScreenScript>();
        break;
    case "Start Screen":
        MenuManagerScript menu = Make("System", 0, 0, 0).AddComponent<MenuManagerScript>();
        menu.mainGame = Make("MainGameButton", 0, 0, 0).AddComponent<Button>();
        menu.credits = Make("CreditsButton", 0, 0, 0).AddComponent<Button>();
        menu.movementSandbox = Make("MovementSandboxButton", 0, 0, 0).AddComponent<Button>();
        menu.fencingSandbox = Make("FencingSandboxButton", 0, 0, 0).AddComponent<Button>();
        Make("Parallax", 0, 4, 6).AddComponent<ParallaxScript>();
        break;
    case "MainGame":
        GameObject boat = Make("Boat", 0, -1, 0);
        boat.AddComponent<BoatMovementScript>();
        boat.AddComponent<BoatPlatformMovementScript>();
        Crabs();
        GameObject flower = Make("Flower", 0, 10, 0);
        flower.AddComponent<Rigidbody>().velocity = new Vector3(0, -15, 0);
        flower.AddComponent<FallBehaviour>();
        flower.AddComponent<KillCollisionBehaviour>();
        Make("Rock", 5, 0, 0).AddComponent<RockBehaviour>();
        break;
    case "MovementSandbox":
        Crabs();
        Make("EndZone", 0, 0, 7).AddComponent<MovementSandboxBehaviour>();
        break;
    case "BoatBalanceSandbox":
        // The stub's Camera.main holds only what is assigned, so this scene sets it.
        Camera.main = Make("MainCamera", 0, 1, -10).AddComponent<Camera>();
        GameObject ball = Make("Ball", 0, 1, 0);
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Renderer>();
        ball.AddComponent<BalanceBoardTest>();
        break;
    case "CrabFencingSandbox":
        Crabs();
        break;
    }
}

// Each frame is one fixed 0.02 s step, and Time.time keeps adding across scene loads. Keys are set
// first, so GetKeyDown is true only for keys not held in the previous frame.
void Frame(KeyCode[] keys) {
    Input.SetKeys(keys);
    Time.deltaTime = 0.02f;
    Time.time += 0.02f;
    foreach (GameObject made in live.ToArray()) {
        // All new objects get Start before any Update of the frame. Objects built during an
        // Update, such as by a scene load, get Start in the next frame.
        if (started.Add(made)) made.SendMessage("Start");
    }
    foreach (GameObject each in live.ToArray()) {
        // The snapshot is checked against live, so objects dropped by a Single load in an earlier
        // Update of this frame get no further Update.
        if (live.Contains(each)) each.SendMessage("Update");
    }
}

void Print() {
    foreach (GameObject each in live) {
        string line = $"{each.name} {each.transform.position} {each.transform.rotation.eulerAngles}";
        Rigidbody body = each.GetComponent<Rigidbody>();
        if (body != null) line += $" velocity {body.velocity} drag {body.drag:F2}";
        Renderer renderer = each.GetComponent<Renderer>();
        if (renderer != null) line += $" colour {renderer.material.color}";
        Console.WriteLine(line);
    }
}

SceneManager.sceneLoaded += (scene, mode) => {
    // Single drops the old objects first, while Additive appends. After the end-zone click, the
    // crabs stay and the camera and ball join them.
    if (mode == LoadSceneMode.Single) live.Clear();
    Build(scene.name);
    Console.WriteLine($"scene {scene.name} loaded ({mode})");
};
SceneManager.LoadScene("Splash", LoadSceneMode.Single);
Print();

string command;
while ((command = Console.ReadLine()) != null) {
    string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    // This finds the first live object with exactly this name, so of two objects with one name
    // only the earlier can be reached. A missing name throws, and the catch below prints the
    // message.
    GameObject Find(int i) => live.FirstOrDefault(each => each.name == words[i])
        ?? throw new ArgumentException($"no object {words[i]}");
    // A bad number or a missing word throws, and the catch prints it.
    float Number(int i) => float.Parse(words[i]);
    try {
        switch (words[0]) {
        case "mouse":
            Input.mousePosition = new Vector3(Number(1), Number(2), 0);
            break;
        case "click":
            GameObject clicked = Find(1);
            Button button = clicked.GetComponent<Button>();
            // A Button runs its onClick handlers; any other object gets OnMouseDown on its
            // components.
            if (button != null) button.onClick.Invoke();
            else clicked.SendMessage("OnMouseDown");
            break;
        case "hit":
            GameObject a = Find(1), b = Find(2);
            // Each side gets the other as the collision's object.
            a.SendMessage("OnCollisionEnter", new Collision(b));
            b.SendMessage("OnCollisionEnter", new Collision(a));
            break;
        case "move":
            Find(1).transform.position = new Vector3(Number(2), Number(3), Number(4));
            break;
        default:
            // Any other line lists key names, optionally ending in a frame count. "A D 30" holds A
            // and D for 30 frames, "40" runs 40 frames with no key, and "Space" runs one frame. A
            // name Enum.Parse does not know throws before any frame runs, and a count of 0 or less
            // runs none.
            bool counted = int.TryParse(words[^1], out int frames);
            KeyCode[] keys = words.SkipLast(counted ? 1 : 0).Select(Enum.Parse<KeyCode>).ToArray();
            for (int i = 0; i < (counted ? frames : 1); i++) Frame(keys);
            // Keys are released after the command, so the next command's keys count as newly
            // pressed in its first frame.
            Input.SetKeys();
            break;
        }
    } catch (Exception error) {
        // The state stays as it was at the throw, and the objects are still printed below.
        Console.WriteLine(error.Message);
    }
    Print();
}
