/*
 * xUnit tests of scene loading, flapping, scoring and the spawning of obstacles and backgrounds.
 * All engine state lives in statics, so the constructor, which runs before each test, clears
 * inPlay and BG_Music.instance and re-registers the scene builders.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        GameObject.inPlay.Clear();
        BG_Music.instance = null;
        Program.Register();
    }

    [Fact]
    public void PlayLoadsGameScreenAndKeepsOneMusic()
    {
        SceneManager.LoadScene("Menu");
        var music = BG_Music.instance;
        Program.Find<PlayCode>().First().playGame();
        Assert.NotNull(GameObject.FindGameObjectWithTag("logic"));
        SceneManager.LoadScene("Menu");
        // Reloading Menu builds another BG_Music, yet only the first stays in play and remains the
        // instance.
        Assert.Same(music, Program.Find<BG_Music>().Single());
        Assert.Same(music, BG_Music.instance);
    }

    [Fact]
    public void SpaceFlapsUntilCrash()
    {
        SceneManager.LoadScene("GameScreen");
        // Frame runs Start on every new component before any Update, with Space held for this one
        // frame only.
        GameObject.Frame(0.1f, KeyCode.Space);
        var pipe = Program.Find<PipeCode>().First();
        Assert.Equal(Vector2.up * pipe.pipeSpeed, pipe.rb.velocity);
        pipe.rb.velocity = default;
        pipe.SendMessage("OnCollisionEnter2D", new Collision2D());
        // After the collision Space no longer flaps: velocity stays default and the game-over
        // screen is shown.
        GameObject.Frame(0.1f, KeyCode.Space);
        Assert.True(pipe.logic.gameOverScreen.activeSelf);
        Assert.Equal(default, pipe.rb.velocity);
    }

    [Fact]
    public void OnlyLayerThreeScores()
    {
        SceneManager.LoadScene("GameScreen");
        GameObject.Frame(0.1f);
        GameObject.Frame(0.1f);
        var trigger = Program.Find<TriggerCode>().First();
        // A collider on a layer-0 object must not score; only the layer-3 pipe collider adds the
        // single point.
        trigger.SendMessage("OnTriggerEnter2D", new GameObject().AddComponent<Collider2D>());
        trigger.SendMessage("OnTriggerEnter2D", Program.Find<PipeCode>().First().GetComponent<Collider2D>());
        Assert.Equal(1, trigger.logic.playerScore);
    }

    [Fact]
    public void ObstaclesSpawnMoveAndGo()
    {
        SceneManager.LoadScene("GameScreen");
        GameObject.Frame(2);
        var slime = Program.Find<SlimeCode>().Single();
        // Still at 12 because the copy joined inPlay during Update, after Frame had built its
        // component list, so it got no Update that frame.
        Assert.Equal(12, slime.transform.position.x);
        Assert.InRange(slime.transform.position.y, -10, 10);
        GameObject.Frame(2);
        Assert.Equal(2, Program.Find<SlimeCode>().Count());
        // Moved from 12 to 2 in one 2-second frame, so it travels 5 units per second to the left.
        Assert.Equal(2, slime.transform.position.x);
        GameObject.Frame(2);
        // Two more frames take x to -8 and then -18; by then the slime has been removed from play.
        GameObject.Frame(2);
        Assert.DoesNotContain(slime.gameObject, GameObject.inPlay);
    }

    [Fact]
    public void BackGroundsSpawnMoveAndGo()
    {
        SceneManager.LoadScene("GameScreen");
        GameObject.Frame(2);
        var backGround = Program.Find<BackGroundCode>().Single();
        Assert.Equal(new Vector3(12, 4, 0), backGround.transform.position);
        GameObject.Frame(2);
        Assert.Equal(2, Program.Find<BackGroundCode>().Count());
        Assert.Equal(2, backGround.transform.position.x);
        GameObject.Frame(2);
        GameObject.Frame(2);
        Assert.DoesNotContain(backGround.gameObject, GameObject.inPlay);
    }
}
