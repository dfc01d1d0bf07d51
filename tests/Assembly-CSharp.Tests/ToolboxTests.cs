/*
 * Tests the game's utility helpers (delayed calls, enum parsing, screenshots, singletons, sprites,
 * cloud drift, kept objects, tweens, web and prefab loading) by stepping frames with Engine.Run or
 * Engine.Frame and then checking the scene. The constructor resets the engine, so each test starts
 * empty. Several tests also look up, by name, the helper GameObject a utility creates and expect
 * it gone once its callback has run. The web texture test serves requests from a local
 * HttpListener on a background task and waits with World.RunUntil, because that work depends on
 * real I/O.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using JALMENIA.Pattern;
using JALMENIA.Util;
using UnityEngine;
using Xunit;

public class ToolboxTests
{
    public ToolboxTests()
    {
        // xUnit creates a new instance for every test, so this reset runs before each one.
        Engine.Reset();
    }

    [Fact]
    public void Invoke_calls_back_after_its_time_and_removes_its_object()
    {
        int calls = 0;
        General.Invoke(1f, () => calls++);
        // At 0.9 s the 1 s delay has not passed, so no call yet and "Invoker" still exists; 0.2 s
        // more makes 1.1 s, past the deadline.
        Engine.Run(0.9f);
        Assert.Equal(0, calls);
        Assert.NotNull(GameObject.Find("Invoker"));
        Engine.Run(0.2f);
        Assert.Equal(1, calls);
        Assert.Null(GameObject.Find("Invoker"));
    }

    [Fact]
    public void ParseEnum_matches_any_case_and_warns_on_a_bad_name()
    {
        Assert.Equal(GPLogLevel.INFO, General.ParseEnum<GPLogLevel>("info"));
        GPLogLevel parsed = GPLogLevel.INFO;
        // Printed captures console output during the parse, and the bad name returns the enum's
        // default value.
        string printed = World.Printed(() => parsed = General.ParseEnum<GPLogLevel>("loud"));
        Assert.Equal(default(GPLogLevel), parsed);
        Assert.Contains("Enum Parsing failed", printed);
    }

    [Fact]
    public void TakeScreenshot_hands_over_a_texture_of_the_screen()
    {
        Texture2D shot = null;
        JALMENIA.Util.Screen.TakeScreenshot(texture => shot = texture);
        Engine.Run(0.1f);
        Assert.Equal(UnityEngine.Screen.width, shot.width);
        Assert.Equal(UnityEngine.Screen.height, shot.height);
        Assert.Null(GameObject.Find("ScreenshotMaker"));
    }

    class Placed : Singleton<Placed> { }
    class Made : Singleton<Made> { }
    class Settings : NonMonoSingleton<Settings> { }

    [Fact]
    public void Singletons_find_the_scene_instance_or_make_one()
    {
        // The scene object exists before Instance is read, so Instance must return it; Made has no
        // scene object, so reading its Instance creates a GameObject named "Made".
        Placed placed = new GameObject("Placed").AddComponent<Placed>();
        Assert.Same(placed, Placed.Instance);
        Assert.Same(Made.Instance, GameObject.Find("Made").GetComponent<Made>());
        // NonMonoSingleton needs no GameObject; two reads give one reference.
        Assert.Same(Settings.Instance, Settings.Instance);
    }

    [Fact]
    public void ToSprite_covers_the_whole_texture()
    {
        Sprite sprite = new Texture2D(40, 30).ToSprite();
        Assert.Equal(40, sprite.rect.width);
        Assert.Equal(30, sprite.rect.height);
    }

    [Fact]
    public void Clouds_drift_left_and_come_back_on_the_right()
    {
        GameObject cloud = new GameObject("Cloud");
        cloud.AddComponent<cloudAnim>();
        // One frame lets the component start before the starting x is read.
        Engine.Frame();
        float start = cloud.transform.position.x;
        Engine.Run(1f);
        // At about one unit per second leftward, one second moves it 0.9 to 1.1 units.
        Assert.InRange(start - cloud.transform.position.x, 0.9f, 1.1f);
        float last = cloud.transform.position.x;
        // The loop stops on the first frame x grows, which is the wrap; 4000 frames caps it if no
        // wrap happens.
        for (int i = 0; i < 4000 && cloud.transform.position.x <= last; i++)
        {
            last = cloud.transform.position.x;
            Engine.Frame();
        }
        // last holds x just before the jump, near the left edge, and x now lies on the right.
        Assert.InRange(last, -22f, -13.9f);
        Assert.InRange(cloud.transform.position.x, 13f, 39f);
    }

    [Fact]
    public void Dont_keeps_its_first_copy_across_a_load_and_removes_a_second()
    {
        // Each entry builds that scene's objects when it loads.
        Engine.scenes["first"] = () => new GameObject("Kept").AddComponent<dont>();
        Engine.scenes["second"] = () => new GameObject("Copy").AddComponent<dont>();
        UnityEngine.SceneManagement.SceneManager.LoadScene("first");
        Engine.Frame();
        UnityEngine.SceneManagement.SceneManager.LoadScene("second");
        // Two frames cover the load and the removal of the second copy.
        Engine.Frame();
        Engine.Frame();
        Assert.NotNull(GameObject.Find("Kept"));
        Assert.Null(GameObject.Find("Copy"));
    }

    [Fact]
    public void MoveTo_reaches_its_place_in_its_time_then_calls_back_and_keeps_the_object()
    {
        GameObject go = new GameObject("Moved");
        int done = 0;
        // Linear easing, so 0.5 s of 1 s puts x near 5.
        go.MoveTo(new Vector3(10, 0, 0), 1f, SA_EaseType.linear, () => done++);
        Engine.Run(0.5f);
        Assert.InRange(go.transform.position.x, 4f, 6f);
        Assert.Equal(0, done);
        Engine.Run(0.6f);
        Assert.Equal(new Vector3(10, 0, 0), go.transform.position);
        Assert.Equal(1, done);
        Assert.NotNull(GameObject.Find("Moved"));
        // The tween component is removed while the object stays.
        Assert.Null(go.GetComponent<SA_ValuesTween>());
    }

    [Fact]
    public void ScaleTo_reaches_its_scale_in_its_time_then_calls_back()
    {
        GameObject go = new GameObject("Scaled");
        int done = 0;
        go.ScaleTo(new Vector3(3, 3, 1), 2f, SA_EaseType.linear, () => done++);
        // Linear from scale 1 to 3 over 2 s gives about 2 at 1 s.
        Engine.Run(1f);
        Assert.InRange(go.transform.localScale.x, 1.9f, 2.1f);
        Engine.Run(1.1f);
        Assert.Equal(new Vector3(3, 3, 1), go.transform.localScale);
        Assert.Equal(1, done);
    }

    [Fact]
    public void LoadWebTexture_hands_over_the_png_or_null_when_it_fails()
    {
        // Binding port 0 yields a free port, which is released so HttpListener can take it.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string address = "http://127.0.0.1:" + ((IPEndPoint) free.LocalEndpoint).Port + "/";
        free.Stop();
        using HttpListener server = new HttpListener();
        server.Prefixes.Add(address);
        server.Start();
        Task.Run(() =>
        {
            // Serves until the listener is disposed at the end of the test.
            while (server.IsListening)
            {
                HttpListenerContext context = server.GetContext();
                byte[] png = new byte[33];
                new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 7, 0, 0, 0, 5 }.CopyTo(png, 0);
                // Only this path gets the 33-byte body; any other path gets 404.
                if (context.Request.Url.AbsolutePath == "/pic.png") context.Response.OutputStream.Write(png);
                else context.Response.StatusCode = 404;
                context.Response.Close();
            }
        });

        Texture2D loaded = null;
        bool called = false;
        Loader.LoadWebTexture(address + "pic.png", texture => { loaded = texture; called = true; });
        World.RunUntil(() => called);
        Assert.Equal(7, loaded.width);
        Assert.Equal(5, loaded.height);

        called = false;
        Loader.LoadWebTexture(address + "missing.png", texture => { loaded = texture; called = true; });
        World.RunUntil(() => called);
        Assert.Null(loaded);

        called = false;
        // loaded starts non-null, so a null result proves the callback overwrote it.
        loaded = new Texture2D(1, 1);
        Loader.LoadWebTexture("file:///no/such/folder/pic.png", texture => { loaded = texture; called = true; });
        World.RunUntil(() => called);
        Assert.Null(loaded);
        // One more frame lets the loader's object be destroyed.
        Engine.Frame();
        Assert.Null(GameObject.Find("WWWTextureLoader"));
    }

    [Fact]
    public void LoadPrefab_hands_over_the_prefab_of_its_path()
    {
        GameObject prefab = null;
        Loader.LoadPrefab("Prefabs/Star", loaded => prefab = loaded);
        Engine.Run(0.1f);
        // The callback must receive the same object Resources.Load returns for that path.
        Assert.Same(Resources.Load<GameObject>("Prefabs/Star"), prefab);
        Assert.Null(GameObject.Find("PrefabAsyncLoader"));
    }
}
