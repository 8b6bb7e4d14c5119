/*
 * Drives the character and ad scripts as the engine would and checks saved Coins and Level, the
 * playing clip and the rigidbody speed. Each test gets a fresh player from the constructor. Frame
 * sets speed and direction, sends Update then OnAnimatorMove, and returns the forward velocity.
 */
using Invector.CharacterController;
using UnityEngine;
using Xunit;

// One class: the tests share static state.
public class GameTests
{
    readonly GameObject player = new("Player");
    readonly vThirdPersonController character;
    readonly Animation clips;
    readonly Rigidbody body;

    public GameTests()
    {
        body = player.AddComponent<Rigidbody>();
        character = player.AddComponent<vThirdPersonController>();
        clips = character.animator = player.AddComponent<Animation>();
    }

    float Frame(float speed, float direction = 0)
    {
        character.speed = speed;
        character.direction = direction;
        player.SendMessage("Update");
        player.SendMessage("OnAnimatorMove");
        return body.velocity.z;
    }

    [Fact]
    public void WatchedAdsGrantCoinsOrSkipALostLevel()
    {
        var log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        new GameObject("GamePlay").AddComponent<GamePlay>();
        var ads = new GameObject("Ads").AddComponent<InitializeVungle>();
        ads.gameObject.SendMessage("Start");

        // Expects a complete rewarded view while fail is set to give no coins and to raise Level
        // to 1.
        GamePlay.fail = InitializeVungle.rewardedAd = true;
        Vungle.playAd(30, 30);
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("Level")));
        InitializeVungle.rewardedAd = InitializeVungle.simpleAd = true;
        Vungle.playAd(10, 30);
        Vungle.playAd(30, 30);
        // Expects neither of the two plays, made with both flags set, to log the simple-ad
        // message.
        Assert.DoesNotContain("simple Ad", log.ToString());
        InitializeVungle.rewardedAd = InitializeVungle.simpleAd = true;
        Vungle.playAd(30, 30);
        // Disabling fires OnDisable through the stub's enabled setter before the last rewarded
        // view.
        ads.enabled = false;
        InitializeVungle.rewardedAd = true;
        Vungle.playAd(30, 30);
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
        Assert.Matches("adPlayableEvent: True(.|\n)*It was a simple Ad", log.ToString());
    }

    [Fact]
    public void FlyingPlaysTheClipForItsSpeed()
    {
        character.Flying = true;
        // With Flying set, the test expects speed 0.8 to play "run" and 0.3 to play "walk".
        Frame(0.8f);
        Assert.True(clips.IsPlaying("run"));
        Frame(0.3f);
        Assert.True(clips.IsPlaying("walk"));
        Frame(0);
        character.Flying = false;
        Frame(0.8f);
        character.Flying = true;
        // Expects the frames with Flying off, clips disabled and animator null to leave "idle"
        // playing.
        clips.enabled = false;
        Frame(0.8f);
        character.animator = null;
        Frame(0.8f);
        Assert.True(clips.IsPlaying("idle"));
    }

    [Fact]
    public void GroundedMovementPicksItsSpeedTier()
    {
        character.isGrounded = character.isStrafing = true;
        // Frame returns velocity.z, which equals the chosen tier because forward is (0, 0, 1).
        Assert.Equal(character.strafeWalkSpeed, Frame(0.3f));
        // Speed 0.3 with direction -0.4 is expected to reach the strafe running tier, unlike 0.3
        // alone.
        Assert.Equal(character.strafeRunningSpeed, Frame(0.3f, -0.4f));
        character.isSprinting = true;
        Assert.Equal(character.strafeSprintSpeed, Frame(0.8f, -0.4f));
        character.isStrafing = false;
        Assert.Equal(character.freeWalkSpeed, Frame(0.3f, -0.4f));
        Assert.Equal(character.freeRunningSpeed, Frame(0.8f));
        Assert.Equal(character.freeSprintSpeed, Frame(1.2f));
        character.isGrounded = false;
        Assert.Equal(character.freeSprintSpeed, Frame(0.3f));
    }
}
