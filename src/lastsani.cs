/*
 * Lowers the object 2 units on its first Update, then, once the Cube's squared x-z distance falls
 * below 100 (within 10 units), raises it back.
 */
using UnityEngine;

public class lastsani : MonoBehaviour
{
    GameObject cubeI;
    float initialized;
    float d;
    float n;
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
            gameObject.transform.position = gameObject.transform.position - new Vector3(0, 2, 0);
        }
        dis = (cubeI.transform.position.x - gameObject.transform.position.x)*(cubeI.transform.position.x - gameObject.transform.position.x) + (cubeI.transform.position.z - gameObject.transform.position.z)*(cubeI.transform.position.z - gameObject.transform.position.z);
        if (dis < 100)
        {
            d = 1;
        }
        
        if (d == 1)
        {
            // n caps the rise at 10 steps of 0.2, exactly the 2 units dropped, even if the Cube
            // moves away.
            if (n < 10)
            {
                gameObject.transform.position = gameObject.transform.position + new Vector3(0, 0.2f, 0);
                n++;
            }
        }
    }
}
