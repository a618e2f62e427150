/*
 * Spawns a Slime copy on start, then again each time the accumulated time reaches spawnRate, at
 * this object's x and a random y within hightOfSet of its own.
 */
using UnityEngine;

public class SlimeBrrrCode : MonoBehaviour
{
    public GameObject Slime;

    public float spawnRate = 2;
    public float hightOfSet = 10f; 
    private float timer = 0;
    // Start is called before the first frame update
    void Start()
    {
        slimeSpawn();
    }

    // Update is called once per frame
    void Update()
    {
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
        // With y at 2 and hightOfSet 10, spawns land between -8 and 12.
        float lowestPoint = transform.position.y - hightOfSet;
        float highestPoint = transform.position.y + hightOfSet;
       
        Instantiate(Slime, new Vector3(transform.position.x,UnityEngine.Random.Range(lowestPoint,highestPoint),0), transform.rotation);
    }
    
}
