/*
 * Plays level scene 4, which the host builds when the scene loads, and drives its controls
 * directly. The tests press and drag the fixed and floating joysticks, set the horizontal axis,
 * press the pause button, and step into the cup and the skull. Each test then checks what one
 * frame or one call changed: joystick input and handle offset, the player's position or velocity,
 * the time scale, the level label, or which scene is active.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelPlayTests : GameTest
{
    /// <summary>
    /// The base constructor has already reset the engine and loaded scene 0; this loads scene 4 on
    /// top and runs one frame, so every script there has had Start.
    /// </summary>
    public LevelPlayTests()
    {
        Load(4);
    }

    /// <summary>
    /// The screen position of a world point is just its x and y here, so these numbers compare
    /// directly with the joystick backgrounds' positions.
    /// </summary>
    static PointerEventData At(float x, float y) => new PointerEventData { position = new Vector2(x, y) };

    /// <summary>
    /// Vector3 has no minus operator, so the difference is a + b × −1; a Vector2 argument converts
    /// to a Vector3 with z 0.
    /// </summary>
    static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected + actual * -1f).magnitude < 1e-4f, expected + " != " + actual);
    }

    [Fact]
    public void TheFixedJoystickMeasuresFromItsBackgroundWithinTheRadius()
    {
        FixedJoystick stick = Find<FixedJoystick>("FixedJoystick");
        // The expected values fit a background centred at (150, 150) with radius 100: (200 − 150)
        // / 100 = 0.5, and the handle sits 0.5 × 100 = 50 to the right.
        stick.OnPointerDown(At(200f, 150f));
        Assert.Equal(0.5f, stick.Horizontal);
        AssertNear(new Vector2(50f, 0f), stick.handle.anchoredPosition);

        // The offset (0, 300) is three radii out, so the input is clamped to length 1 and the
        // handle stops at the rim, 100 up.
        stick.OnDrag(At(150f, 450f));
        AssertNear(new Vector2(0f, 1f), new Vector2(stick.Horizontal, stick.Vertical));
        AssertNear(new Vector2(0f, 100f), stick.handle.anchoredPosition);

        // Release clears both the input and the handle, whatever the last drag was.
        stick.OnPointerUp(At(150f, 450f));
        AssertNear(Vector2.zero, new Vector2(stick.Horizontal, stick.Vertical));
        AssertNear(Vector2.zero, stick.handle.anchoredPosition);
    }

    [Fact]
    public void TheFloatingJoystickAppearsWhereTouchedAndHidesOnRelease()
    {
        FloatingJoystick stick = Find<FloatingJoystick>("FloatingJoystick");
        // The floating joystick's background stays hidden until a touch.
        Assert.False(stick.background.gameObject.activeSelf);

        stick.OnPointerDown(At(400f, 300f));
        Assert.True(stick.background.gameObject.activeSelf);
        AssertNear(new Vector3(400f, 300f, 0f), stick.background.position);
        // 50 up from the touch point gives 0.5, so this stick's radius is also 100.
        stick.OnDrag(At(400f, 350f));
        Assert.Equal(0.5f, stick.Vertical);

        stick.OnPointerUp(At(400f, 350f));
        Assert.False(stick.background.gameObject.activeSelf);
        Assert.Equal(0f, stick.Vertical);
    }

    [Fact]
    public void ThePlayerMovesByTheJoysticksDirection()
    {
        // The offset from the background is (250, 250), beyond the radius. RunFrame(0.1) at time
        // scale 1 gives deltaTime 0.1. The expected position puts the joystick's vertical on world
        // z and leaves y at 0.
        Find<FixedJoystick>("FixedJoystick").OnPointerDown(At(400f, 400f));
        Engine.RunFrame(0.1f);
        // Past the radius the direction is (1, 1) normalized; moveSpeed 5 for 0.1 s.
        AssertNear(new Vector3(0.35355f, 0f, 0.35355f), GameObject.Find("Player").transform.position);
    }

    [Fact]
    public void TheHorizontalAxisSetsThePlayersVelocity()
    {
        // The axis is read during the frame; 0.4 becoming a velocity of 2 is a factor of 5.
        // Engine.Reset clears the axes, so the value does not carry into other tests.
        Input.SetAxis("Horizontal", 0.4f);
        Engine.RunFrame();
        AssertNear(new Vector2(2f, 0f), Find<Rigidbody2D>("Player").velocity);
    }

    [Fact]
    public void ThePauseButtonTogglesTheTimeScale()
    {
        // The time scale starts at 1 because Engine.Reset sets it; each click flips it between 0
        // and 1.
        Button pause = Find<Button>("Pause");
        pause.onClick.Invoke();
        Assert.Equal(0f, Time.timeScale);
        pause.onClick.Invoke();
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TheLabelShowsTheLevelNumber()
    {
        Assert.Equal("Level 4", Find<Text>("LevelLabel").text);
    }

    [Fact]
    public void TheCupWinsAndTheSkullLoses()
    {
        // LoadScene is synchronous, so the win shows in the active scene at once; the frame gives
        // the new level's scripts their Start before the skull is entered.
        Enter("Cup");
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        Engine.RunFrame();
        GameObject player = GameObject.Find("Player");
        Enter("Skull");
        // A loss reloads the same scene: the index stays 5, but the player is a newly built
        // object.
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        Assert.NotSame(player, GameObject.Find("Player"));
    }

    [Fact]
    public void TheButtonIsHeldFromPointerDownToUp()
    {
        ButtonIsPressed button = Find<ButtonIsPressed>("HoldButton");
        button.OnPointerDown(At(0f, 0f));
        Assert.True(button.buttonPressed);
        button.OnPointerUp(At(0f, 0f));
        Assert.False(button.buttonPressed);
    }
}
