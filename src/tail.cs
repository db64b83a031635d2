using UnityEngine;

public class tail : MonoBehaviour
{
    public GameObject tail1;
    Transform cubetf;
    GameObject CubeI;
    cube cubescript;
    public GameObject tail2;
    // Start is called before the first frame update
    void Start()
    {
        CubeI = GameObject.Find("Cube");
        // cubetf is this object's own transform. cube disables this component on death, which
        // stops the trail.
        cubetf = gameObject.GetComponent<Transform>();
        cubescript = CubeI.GetComponent<cube>();
        tail1 = GameObject.Find("other/tail01");
        tail2 = GameObject.Find("other/tail02");

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Spawns a piece every physics step while turned.
        if (cubescript.turn != 0)
        {
            if (cubescript.turn % 2 == 1)            
            {
                // At yaw 0 the offset is (-0.5, 0, 0),
                // half a unit behind the +x travel.
                Instantiate(tail1, cubetf.position + 0.5f*new Vector3(-Mathf.Cos(Mathf.Deg2Rad * cubetf.eulerAngles.y),0,Mathf.Sin(Mathf.Deg2Rad * cubetf.eulerAngles.y)), gameObject.transform.rotation);
            } 
            else
            {
                // The yaw shifted by -90 gives (0, 0, -0.5) at yaw 0, half a unit behind the +z
                // travel.
                Instantiate(tail2, cubetf.position + 0.5f*new Vector3(-Mathf.Cos(Mathf.Deg2Rad * (cubetf.eulerAngles.y - 90f)),0,Mathf.Sin(Mathf.Deg2Rad * (cubetf.eulerAngles.y - 90f))), gameObject.transform.rotation);
            }

        }
        
    }
}
