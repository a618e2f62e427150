using UnityEngine;

public class TriggerCode : MonoBehaviour
{
    public LogicCode logic;
    public int scoreToAdd = 1;
    // Start is called before the first frame update
    void Start()
    {
        // Needs one object tagged "logic" that has a LogicCode; otherwise the lookup throws.
        logic = GameObject.FindGameObjectWithTag("logic").GetComponent<LogicCode>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision) 
    {
        // Only colliders on layer 3 score; other objects crossing the trigger are ignored.
        if (collision.gameObject.layer == 3)
        {
            logic.addScore();
        }
    }
}
