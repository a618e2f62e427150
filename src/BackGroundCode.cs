using UnityEngine;

public class BackGroundCode : MonoBehaviour
{

    public float slimeSpeed = 5;
    public float destroyZone = -12;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Movement is scaled by deltaTime, so the decoration moves slimeSpeed units per second
        // whatever the frame rate.
        transform.position = transform.position + (Vector3.left * slimeSpeed) * Time.deltaTime;
        if(transform.position.x < destroyZone)
        {
            // Once x passes destroyZone the object removes itself, so spawned copies never pile
            // up.
            Destroy(gameObject);
        }
    }
}
