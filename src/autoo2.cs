using UnityEngine;

public class autoo2 : MonoBehaviour
{
    
    GameObject CubeI;
    cube cubescript;
    float d;
    float c;
    // Start is called before the first frame update
    void Start()
    {
        CubeI = GameObject.Find("Cube");
        cubescript = CubeI.GetComponent<cube>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // After a trigger hit, the turn is added on the second physics step. d = 2 stops any
        // repeat.
        if (d == 1)
        { 
            c++;
            if (c == 2)
            {
                cubescript.turn = cubescript.turn + 1;
                d = 2;
            }
        }      
    }

    void OnTriggerEnter()
    {
        d = 1;
    }
}
