// Plays the engine's part: builds the MiniGame scene, runs its frames and takes the keys from typed lines.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MiniGame
{
    public List<GameObject> scene;
    public GameObject player;
    public ButtonController buttons;
    public bool quit;

    /// <summary>
    /// Any LoadScene call, whatever scene name it is given, rebuilds the whole scene through Build,
    /// and Application.Quit only sets quit, which stops both Play and Main.
    /// </summary>
    public MiniGame()
    {
        SceneManager.loading = name => Build();
        Application.quitting = () => quit = true;
        Build();
    }

    /// <summary>
    /// Every object gets a Collider, which Step hands to OnTriggerEnter, and starts at height 0.5.
    /// </summary>
    GameObject Add(string name, float x, float z, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, 0.5f, z);
        o.AddComponent<Collider>();
        scene.Add(o);
        return o;
    }

    void Build()
    {
        scene = new List<GameObject>();
        player = Add("Player", 0, 0);
        player.AddComponent<Rigidbody>();
        player.AddComponent<Renderer>();
        var controller = player.AddComponent<PlayerController>();
        controller.speed = 10;
        // Each public Component-typed field of PlayerController gets its own Untagged object named
        // after the field. A Transform field takes that object's existing transform instead of a
        // second one.
        foreach (var field in typeof(PlayerController).GetFields())
        {
            if (!field.FieldType.IsSubclassOf(typeof(Component))) continue;
            var o = Add(field.Name, 0, 0);
            field.SetValue(controller, field.FieldType == typeof(Transform) ? o.transform : o.AddComponent(field.FieldType));
        }
        buttons = Add("Canvas", 0, 0).AddComponent<ButtonController>();
        var camera = Add("Main Camera", 0, -10);
        // Add set y to 0.5, so the camera ends at (0, 10, -10).
        camera.transform.position.y = 10;
        camera.AddComponent<CameraController>().player = player;
        // The cubes run along z from 2 to 2 + 0.45 * 17 = 9.65.
        for (int i = 0; i < 18; i++)
            Add("Cube" + i, 0, 2 + 0.45f * i, "Pick Up").AddComponent<Rotator>();
        Add("Wall1", 5, 0, "Barrier").AddComponent<WallRotator1>();
        Add("Wall2", 5, 3, "Barrier").AddComponent<WallRotator2>();
        Add("MovingWall", 0, -5, "Barrier").AddComponent<move>();
        controller.backgroundAudio.Play();
        Send("Start");
    }

    /// <summary>
    /// As with Unity messages, the method is found by name, private ones included, and components
    /// that lack it are skipped.
    /// </summary>
    void Call(GameObject o, string method, params object[] args)
    {
        foreach (var c in o.components)
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args);
    }

    /// <summary>
    /// A reload during this loop assigns a new list, so the loop finishes over the old one without
    /// an enumeration error.
    /// </summary>
    void Send(string method)
    {
        foreach (var o in scene)
            if (o.activeSelf) Call(o, method);
    }

    /// <summary>
    /// Each frame lasts 0.02 s, so seconds * 50 frames run: 0.5 gives 25. With timeScale at 0, only
    /// Update and LateUpdate run.
    /// </summary>
    public void Play(float horizontal, float vertical, float seconds)
    {
        Input.axes["Horizontal"] = horizontal;
        Input.axes["Vertical"] = vertical;
        Time.unscaledDeltaTime = 0.02f;
        for (int i = 0; i < seconds * 50 && !quit; i++)
        {
            Send("Update");
            if (Time.timeScale > 0)
            {
                Send("FixedUpdate");
                Step();
            }
            Send("LateUpdate");
        }
    }

    /// <summary>
    /// Forces gathered by AddForce become velocity with no mass and are cleared each step. Beyond
    /// 10 on x or z, gravity applies; otherwise the ball is held at height 0.5.
    /// </summary>
    void Step()
    {
        var body = player.GetComponent<Rigidbody>();
        var ball = player.transform;
        float dt = Time.deltaTime;
        body.velocity += body.force * dt;
        body.force = new Vector3(0, 0, 0);
        if (Math.Abs(ball.position.x) > 10 || Math.Abs(ball.position.z) > 10) body.velocity.y -= 9.81f * dt;
        else
        {
            body.velocity.y = 0;
            ball.position.y = 0.5f;
        }
        ball.position += body.velocity * dt;
        foreach (var o in scene)
        {
            // Touch is a sphere test on the x scales: at scale 1 each, r is 1, so Cube0 at z = 2
            // is hit once the ball passes z = 1.
            var d = o.transform.position - ball.position;
            float r = 0.5f * (ball.localScale.x + o.transform.localScale.x);
            if (o.activeSelf && o.tag != "Untagged" && d.x * d.x + d.y * d.y + d.z * d.z < r * r)
                Call(player, "OnTriggerEnter", o.GetComponent<Collider>());
        }
    }

    /// <summary>
    /// Each line is restart, quit or three numbers for horizontal, vertical and seconds. Any other
    /// line changes nothing, but the active objects are still printed.
    /// </summary>
    public static void Main()
    {
        var game = new MiniGame();
        string line;
        while (!game.quit && (line = Console.ReadLine()) != null)
        {
            var k = line.Split(' ');
            if (line == "restart") game.buttons.OnRestart();
            else if (line == "quit") game.buttons.OnQuit();
            else if (k.Length == 3 && float.TryParse(k[0], out var h) && float.TryParse(k[1], out var v) && float.TryParse(k[2], out var s))
                game.Play(h, v, s);
            foreach (var o in game.scene)
                if (o.activeSelf) Console.WriteLine($"{o.name} {o.transform.position} {o.transform.eulerAngles} {o.GetComponent<Text>()?.text}");
        }
    }
}
