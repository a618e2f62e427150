using UnityEngine;

public class BackGroundGoBrrrr : MonoBehaviour
{
    public GameObject Slime;

    public float spawnRate= 2;
    public float hightOfSet = 10f;
    private float timer = 0;
    // Start is called before the first frame update
    void Start()
    {
        // Spawns one at once so the first decoration does not wait a full spawnRate.
        slimeSpawn();
    }

    // Update is called once per frame
    void Update()
    {
        // The timer resets to zero, not by subtracting spawnRate, so each spawn may come up to one
        // frame late.
        if (timer < spawnRate) 
        {
            timer = timer + Time.deltaTime;
        }
        else 
        {
            slimeSpawn();
            timer = 0;
        }
        
    }

    void slimeSpawn() 
    {
        Instantiate(Slime, transform.position, transform.rotation);
    }
}
