using UnityEngine;

public class PipeCode : MonoBehaviour
{
    public Rigidbody2D rb;
    public float pipeSpeed = 5f;

    public LogicCode logic;
    public bool slimeGotHit;
    // Start is called before the first frame update
    void Start()
    {
        logic = GameObject.FindGameObjectWithTag("logic").GetComponent<LogicCode>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && slimeGotHit == false)
        {
            // Sets velocity outright instead of adding force, so every flap gives the same upward
            // speed.
            rb.velocity = Vector2.up * pipeSpeed;
        }

    }

    /// <summary>
    /// Any collision ends the run and blocks further flaps.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        logic.gameOver();
        slimeGotHit = true;
    }
}
