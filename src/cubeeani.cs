/*
 * Collapses the Y scale to 0, then sizes it from the Cube's squared x-z distance each frame, and
 * once the Cube has come close keeps it at least 1.
 */
using UnityEngine;

public class cubeeani : MonoBehaviour
{
    GameObject cubeI;
    float initialized;
    float locked;
    float dis;
    // Start is called before the first frame update
    void Start()
    {
        cubeI = GameObject.Find("Cube");
    }

    // Update is called once per frame
    void Update()
    {
        if(initialized == 0)
        {
            initialized = 1;
            gameObject.transform.localScale = gameObject.transform.localScale - new Vector3(0,gameObject.transform.localScale.y,0);
        }
        dis = (cubeI.transform.position.x - gameObject.transform.position.x)*(cubeI.transform.position.x - gameObject.transform.position.x) + (cubeI.transform.position.z - gameObject.transform.position.z)*(cubeI.transform.position.z - gameObject.transform.position.z);
        if(dis < 100)
        {
            // Height rises as the Cube nears: dis 100 gives 0, dis 60 gives 1, dis 40 gives 1.5.
            gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, 2.5f - dis/40, gameObject.transform.localScale.z);
        }
        // Checked after the ramp, so inside 20 the fixed 2.2 wins.
        if(dis < 20)
        {
            gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, 2.2f, gameObject.transform.localScale.z);
        }
        if(dis < 40)
        {
            locked = 1;
        }
        // Once locked, ramp values under 1 (dis above 60) are raised to 1; beyond 100 the last
        // height stays.
        if(locked == 1)
        {
            if(gameObject.transform.localScale.y < 1)
            {
                gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, 1, gameObject.transform.localScale.z);
            }
        }
    }
}
