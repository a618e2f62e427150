using UnityEngine;

public class SlimeCode : MonoBehaviour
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
        // Moves left at slimeSpeed units per second regardless of frame rate.
        transform.position = transform.position + (Vector3.left * slimeSpeed) * Time.deltaTime;
        if (transform.position.x < destroyZone)
        {
            // Removed past destroyZone so obstacles already off to the left do not pile up.
            Destroy(gameObject);
        }
    }
}
