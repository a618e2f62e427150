/*
 * Counts the score and reveals gameOverScreen, which must be set before gameOver runs.
 */
using UnityEngine;

public class LogicCode : MonoBehaviour
{
    public int playerScore;
    public GameObject gameOverScreen;

    public void addScore()
    {
        playerScore = playerScore + 1;
    }

    public void gameOver()
    {
        gameOverScreen.SetActive(true);
    }
}
