/*
 * Console harness: Register supplies builders for the Menu and GameScreen scenes, and Main loads
 * Menu, then turns each stdin line into a command plus one 0.1-second frame and prints the
 * resulting state. Every lookup goes through Find, which rereads GameObject.inPlay on each
 * enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Objects without a T give default from GetComponent, and the Where drops those.
    /// </summary>
    public static IEnumerable<T> Find<T>() => GameObject.inPlay.Select(g => g.GetComponent<T>()).Where(c => c != null);

    public static void Register()
    {
        SceneManager.scenes["Menu"] = () =>
        {
            new GameObject().AddComponent<PlayCode>();
            new GameObject().AddComponent<BG_Music>();
        };
        SceneManager.scenes["GameScreen"] = () =>
        {
            var logic = new GameObject { tag = "logic" }.AddComponent<LogicCode>();
            logic.gameOverScreen = new GameObject();
            logic.gameOverScreen.SetActive(false);
            // Layer 3 is what lets a trigger hit score, as OnlyLayerThreeScores checks.
            var pipe = new GameObject { layer = 3 };
            pipe.AddComponent<Collider2D>();
            pipe.AddComponent<PipeCode>().rb = pipe.AddComponent<Rigidbody2D>();
            // Built with true, so it stays out of inPlay: it gets no Start or Update, and Find
            // never sees it; the spawner below receives it as Slime.
            var slime = new GameObject(true);
            slime.AddComponent<SlimeCode>();
            slime.AddComponent<TriggerCode>();
            var slimeBrrr = new GameObject().AddComponent<SlimeBrrrCode>();
            slimeBrrr.Slime = slime;
            slimeBrrr.transform.position = new Vector3(12, 0, 0);
            var backGround = new GameObject(true);
            backGround.AddComponent<BackGroundCode>();
            var backGroundGoBrrrr = new GameObject().AddComponent<BackGroundGoBrrrr>();
            backGroundGoBrrrr.Slime = backGround;
            backGroundGoBrrrr.transform.position = new Vector3(12, 4, 0);
        };
    }

    static void Main()
    {
        Register();
        SceneManager.LoadScene("Menu");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line == "play") Find<PlayCode>().FirstOrDefault()?.playGame();
            // Read after the play command so they reflect whatever scene it loaded.
            var logic = Find<LogicCode>().FirstOrDefault();
            var pipe = Find<PipeCode>().FirstOrDefault();
            if (line == "pass") Find<TriggerCode>().FirstOrDefault(t => t.logic != null)?.SendMessage("OnTriggerEnter2D", pipe.GetComponent<Collider2D>());
            if (line == "hit") pipe?.SendMessage("OnCollisionEnter2D", new Collision2D());
            // Zeroed before every frame so the printed velocity.y shows only what this frame set.
            pipe?.rb.velocity = default;
            GameObject.Frame(0.1f, line == "space" ? KeyCode.Space : null);
            // With no LogicCode in play, the line prints menu instead of game state.
            Console.WriteLine(logic == null ? "menu" : $"score {logic.playerScore} gameOver {logic.gameOverScreen.activeSelf} velocity.y {pipe.rb.velocity.y}"
                + string.Concat(Find<SlimeCode>().Select(s => $" slime ({s.transform.position.x:0.0}, {s.transform.position.y:0.0})"))
                + $" backGrounds {Find<BackGroundCode>().Count()}");
        }
    }
}
