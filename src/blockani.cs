/*
 * Hides the object by collapsing its Y scale, then grows it back once the Cube comes near on the
 * x-z plane; the trigger latches, so growth continues if the Cube leaves.
 */
using UnityEngine;

public class blockani : MonoBehaviour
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
        // Squared x-z distance; under 20 means within about 4.47 units.
        dis = (cubeI.transform.position.x - gameObject.transform.position.x)*(cubeI.transform.position.x - gameObject.transform.position.x) + (cubeI.transform.position.z - gameObject.transform.position.z)*(cubeI.transform.position.z - gameObject.transform.position.z);
        if (dis < 20)
        {
            d = 1;
        }
        if (d == 1)
        {
            if (gameObject.transform.localScale.y < 4)
            {
                // At 0.4 per frame from 0, the final y lands between 4 and 4.4.
                gameObject.transform.localScale = gameObject.transform.localScale + new Vector3(0, 0.4f, 0);
            }
        }
    }
}
