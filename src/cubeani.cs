/*
 * Collapses the object's Y scale to 0, then, once the Cube's squared x-z distance drops below 200
 * (about 14.1 units), latches and grows it back even if the Cube moves away.
 */
using UnityEngine;

public class cubeani : MonoBehaviour
{
    GameObject cubeI;
    float initialized;
    float d;
    float dis;
    
    // Start is called before the first frame update
    void Start()
    {
        cubeI = GameObject.Find("Cube");
    }

    // Update is called once per frame
    void Update()
    {
        if (initialized == 0)
        {
            initialized = 1;
            gameObject.transform.localScale = gameObject.transform.localScale - new Vector3(0, gameObject.transform.localScale.y, 0);  
        }
        dis = (cubeI.transform.position.x - gameObject.transform.position.x)*(cubeI.transform.position.x - gameObject.transform.position.x) + (cubeI.transform.position.z - gameObject.transform.position.z)*(cubeI.transform.position.z - gameObject.transform.position.z);
        if (dis < 200)
        {
            d = 1;
        }
        if (d == 1)
        {
            if (gameObject.transform.localScale.y < 4)
            {
                // 0.1 per frame reaches 4 in about 40 frames, a slower rise than the 0.4 step in
                // blockani with a wider trigger.
                gameObject.transform.localScale = gameObject.transform.localScale + new Vector3(0, 0.1f, 0);
            }
        }
    }
}
