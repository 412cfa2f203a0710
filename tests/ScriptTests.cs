// One class, so that the tests, which share the engine's input, time and scene loads, run one at a time.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScriptTests {
    /// <summary>
    /// Every scene load is recorded here as "name mode". The handler is added once, in the static
    /// constructor, so the instances made for each test do not add it again.
    /// </summary>
    private static readonly List<string> loads = new List<string>();

    static ScriptTests() {
        SceneManager.sceneLoaded += (scene, mode) => loads.Add($"{scene.name} {mode}");
    }

    /// <summary>
    /// xUnit makes a new instance for each test, so this clears loads, releases all keys and
    /// restarts Time.time before each one. Run sets deltaTime.
    /// </summary>
    public ScriptTests() {
        loads.Clear();
        Input.SetKeys();
        Time.time = 0;
    }

    /// <summary>
    /// Objects made here join no host list, so they get only the messages a test sends.
    /// </summary>
    private static GameObject Make(float x, float y, float z) {
        GameObject made = new GameObject("Test");
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    // Frames as the host runs them.
    private static void Run(GameObject each, int frames, params KeyCode[] keys) {
        for (int i = 0; i < frames; i++) {
            Input.SetKeys(keys);
            Time.deltaTime = 0.02f;
            Time.time += 0.02f;
            each.SendMessage("Update");
        }
        Input.SetKeys();
    }

    [Fact]
    public void SplashLoadsTheMenuOnlyAfterItsTime() {
        GameObject system = Make(0, 0, 0);
        system.AddComponent<SplashScreenScript>().timeToSplash = 1f;
        // 45 frames of 0.02 s reach about 0.9 s, under the 1 s splash time, and 10 more reach
        // about 1.1 s, past it. The margins keep float sums off the boundary.
        Run(system, 45);
        Assert.Empty(loads);
        Run(system, 10);
        Assert.Equal("Start Screen Single", loads[0]);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenes() {
        MenuManagerScript menu = Make(0, 0, 0).AddComponent<MenuManagerScript>();
        Button[] buttons = new Button[4];
        for (int i = 0; i < 4; i++) buttons[i] = Make(0, 0, 0).AddComponent<Button>();
        menu.mainGame = buttons[0];
        menu.credits = buttons[1];
        menu.movementSandbox = buttons[2];
        menu.fencingSandbox = buttons[3];
        menu.gameObject.SendMessage("Start");
        foreach (Button button in buttons) button.onClick.Invoke();
        Assert.Equal(new[] { "MainGame Single", "Credits Single", "MovementSandbox Single", "CrabFencingSandbox Single" }, loads);

        // With three buttons left null, Start must not throw. The test asserts nothing after it.
        MenuManagerScript bare = Make(0, 0, 0).AddComponent<MenuManagerScript>();
        bare.mainGame = Make(0, 0, 0).AddComponent<Button>();
        bare.gameObject.SendMessage("Start");
    }

    [Fact]
    public void EndZoneClickLoadsTheBalanceSandboxAdditively() {
        Make(0, 0, 0).AddComponent<MovementSandboxBehaviour>().gameObject.SendMessage("OnMouseDown");
        Assert.Equal(new[] { "BoatBalanceSandbox Additive" }, loads);
    }

    [Theory]
    [InlineData(KeyCode.Q, -1)]
    [InlineData(KeyCode.E, 1)]
    [InlineData(KeyCode.W, -1)]
    [InlineData(KeyCode.S, 1)]
    public void BoatMovesAlongZWithItsKeys(KeyCode key, int direction) {
        GameObject boat = Make(1, 2, 3);
        boat.AddComponent<BoatMovementScript>();
        boat.AddComponent<BoatPlatformMovementScript>();
        // With no key held, the boat stays where it was made.
        Run(boat, 10);
        Assert.Equal(new Vector3(1, 2, 3), boat.transform.position);
        // 600 frames are 12 s. Q and W move z down and E and S move it up, by 0.01 to 2, leaving x
        // and y unchanged.
        Run(boat, 600, key);
        Vector3 moved = boat.transform.position;
        Assert.Equal((1f, 2f), (moved.x, moved.y));
        Assert.InRange((moved.z - 3) * direction, 0.01f, 2f);
    }

    [Fact]
    public void CrabsMoveWithTheirOwnKeysAndStayInBounds() {
        GameObject purple = Make(0, 0, 0);
        purple.AddComponent<CrabMovementScript>();
        GameObject orange = Make(0, 0, 0);
        CrabMovementScript orangeMovement = orange.AddComponent<CrabMovementScript>();
        orangeMovement.leftInput = KeyCode.LeftArrow;
        orangeMovement.rightInput = KeyCode.RightArrow;
        // With its keys left unset, A moves the purple crab toward -z, and after 12 s it ends
        // between -1 and -0.01. The orange crab, set to the arrows, ignores A.
        Run(purple, 600, KeyCode.A);
        Run(orange, 10, KeyCode.A);
        Assert.InRange(purple.transform.position.z, -1f, -0.01f);
        Assert.Equal(0, orange.transform.position.z);
        Run(orange, 10, KeyCode.RightArrow);
        Assert.True(orange.transform.position.z > 0);

        // Starting from 6.9, holding D for 20 s leaves z at most 7.
        purple = Make(0, 0, 6.9f);
        purple.AddComponent<CrabMovementScript>();
        Run(purple, 1000, KeyCode.D);
        Assert.InRange(purple.transform.position.z, 6.9f, 7f);
    }

    [Fact]
    public void BalanceBoardPlacesTheBallOnItsPlaneWhereTheMousePoints() {
        GameObject camera = Make(0, 1, -10);
        Camera.main = camera.AddComponent<Camera>();
        GameObject ball = Make(0, 1, 0);
        ball.AddComponent<Rigidbody>();
        Renderer renderer = ball.AddComponent<Renderer>();
        ball.AddComponent<BalanceBoardTest>();
        ball.SendMessage("Start");
        ball.transform.position = new Vector3(3, 3, 3);
        // The centre of the stub's 800 by 600 screen gives a ray straight along +z from (0, 1,
        // -10). With no Space held, the ball is not moved.
        Input.mousePosition = new Vector3(400, 300, 0);
        Run(ball, 1);
        Assert.Equal(new Vector3(3, 3, 3), ball.transform.position);

        // With Space held, that ray meets z = 0 at (0, 1, 0), where the ball is placed with drag 5
        // and one of five colours.
        Run(ball, 1, KeyCode.Space);
        Assert.Equal(new Vector3(0, 1, 0), ball.transform.position);
        Assert.Equal(5f, ball.GetComponent<Rigidbody>().drag);
        Assert.Contains(renderer.material.color, new[] { Color.red, Color.blue, Color.green, Color.gray, Color.yellow });

        // At the right edge the ray's x slope is tan 30° × 800/600 ≈ 0.770 per unit of z, so the
        // 10 units to z = 0 give x ≈ 7.70.
        Input.mousePosition = new Vector3(800, 300, 0);
        Run(ball, 1, KeyCode.Space);
        Assert.Equal(0, ball.transform.position.z, 0.001f);
        Assert.True(ball.transform.position.x > 7);
    }

    [Fact]
    public void FallCutsOnlyAFastVelocity() {
        GameObject flower = Make(0, 10, 0);
        Rigidbody body = flower.AddComponent<Rigidbody>();
        flower.AddComponent<FallBehaviour>();
        body.velocity = new Vector3(0, -15, 0);
        // A speed of 15 is cut to 10, while (3, -4), of speed 5, is left as it is.
        Run(flower, 1);
        Assert.Equal(new Vector3(0, -10, 0), body.velocity);
        body.velocity = new Vector3(3, -4, 0);
        Run(flower, 1);
        Assert.Equal(new Vector3(3, -4, 0), body.velocity);
    }

    [Fact]
    public void KillCollisionResetsOnlyAnObjectWithDeathResetPosition() {
        GameObject flower = Make(0, 10, 0);
        flower.AddComponent<KillCollisionBehaviour>();
        GameObject crab = Make(0, -5, 2);
        DeathResetPosition reset = crab.AddComponent<DeathResetPosition>();
        reset.y = 1;
        reset.z = -3;
        GameObject rock = Make(1, 1, 1);
        // The crab goes to (0, y, z) from its DeathResetPosition. The rock, which has none, and
        // the flower itself stay put.
        flower.SendMessage("OnCollisionEnter", new Collision(crab));
        flower.SendMessage("OnCollisionEnter", new Collision(rock));
        Assert.Equal(new Vector3(0, 1, -3), crab.transform.position);
        Assert.Equal(new Vector3(1, 1, 1), rock.transform.position);
        Assert.Equal(new Vector3(0, 10, 0), flower.transform.position);
    }

    [Fact]
    public void KillZoneRespawnsAtOrBelowItsHeight() {
        GameObject crab = Make(4, -19.9f, 5);
        crab.AddComponent<KillZoneBehaviour>();
        // At -19.9 the crab survives; at -20 it respawns at (0, 2, 0), so the height -20 itself
        // counts.
        Run(crab, 1);
        Assert.Equal(new Vector3(4, -19.9f, 5), crab.transform.position);
        crab.transform.position = new Vector3(4, -20, 5);
        Run(crab, 1);
        Assert.Equal(new Vector3(0, 2, 0), crab.transform.position);
    }

    [Fact]
    public void ParallaxCirclesAroundHalfItsStart() {
        GameObject item = Make(1, 4, 6);
        item.AddComponent<ParallaxScript>();
        // In every checked frame the item stays at x = 1 and 5 units from (1, 2, 3), half its
        // start, and it moves between frames.
        item.SendMessage("Start");
        Run(item, 1);
        Vector3 first = item.transform.position;
        Run(item, 1);
        Vector3 second = item.transform.position;
        foreach (Vector3 at in new[] { first, second }) {
            Assert.Equal(1, at.x);
            Assert.Equal(5, System.MathF.Sqrt((at.y - 2) * (at.y - 2) + (at.z - 3) * (at.z - 3)), 0.001f);
        }
        Assert.NotEqual(first, second);
    }

    [Fact]
    public void ResetAxisKeepsXAtZeroAndOnlyTheYaw() {
        GameObject crab = Make(3, 1, 2);
        crab.AddComponent<ResetAxis>().yRot = 45;
        crab.transform.rotation = Quaternion.Euler(10, 20, 30);
        // The x position is forced to 0, and the rotation keeps only the yaw yRot, dropping the
        // pitch of 10 and the roll of 30.
        Run(crab, 1);
        Vector3 angles = crab.transform.rotation.eulerAngles;
        Assert.Equal(new Vector3(0, 1, 2), crab.transform.position);
        Assert.Equal((0, 45, 0), (System.MathF.Round(angles.x, 3), System.MathF.Round(angles.y, 3), System.MathF.Round(angles.z, 3)));
    }

    [Fact]
    public void RockTiltsToEachSideAndBack() {
        GameObject rock = Make(0, 0, 0);
        rock.AddComponent<RockBehaviour>();
        rock.SendMessage("Start");
        int reached = 0;
        // eulerAngles.x comes from Asin, so a tilt reads 0..90 or 270..360. Above 89 catches a
        // tilt past 89°, and 180..271 catches one past -89°. The count must reach one side, then
        // the other, then the first again within 3000 frames, which is 60 s.
        for (int frame = 0; frame < 3000 && reached < 3; frame++) {
            Run(rock, 1);
            float tilt = rock.transform.rotation.eulerAngles.x;
            if (reached % 2 == 0 ? tilt < 180 && tilt > 89 : tilt > 180 && tilt < 271) reached++;
        }
        Assert.Equal(3, reached);
    }
}
