using UnityEngine;

public class aoomo : MonoBehaviour
{

    float revealX;
    float revealY;
    float revealZ;
    float initialized;
    float d;
    cube cubescri;
    GameObject cubeI;
    Vector3 cubeStart;
    public float delay;
    // Start is called before the first frame update
    void Start()
    {
        cubescri = GameObject.Find("Cube").GetComponent<cube>();
        cubeI = GameObject.Find("Cube");
        cubeStart = cubeI.transform.position;
        delay = PlayerPrefs.GetFloat("delay",0f);
    }

    // Update is called once per frame
    void Update()
    {
        // initialized is set once, so this setup runs on the first Update, after every Start has
        // run.
        if (initialized == 0)
        {
            initialized = 1;
            revealX = gameObject.transform.localPosition.x; 
            revealY = gameObject.transform.localPosition.y + 5;
            revealZ = gameObject.transform.localPosition.z;
            // Parks this object out of view until the cube dies. It is restored 5 units above its
            // original local spot.
            gameObject.transform.position = new Vector3(-999,-999,-999); 
            // Applies the saved start offset along x to the cube's starting position.
            cubeI.transform.position = cubeStart + new Vector3(delay, 0, 0);
            cubeI.transform.localEulerAngles = new Vector3(0,0,0);
        }

        // d steps 0 -> 1 -> 2, so the reveal below runs exactly once.
        if(cubescri.alive == 0 & d == 0)
        {
            d = 1;
        }
        
        if(d == 1)
        {
            gameObject.GetComponent<MeshRenderer>().enabled = true;
            gameObject.transform.localPosition = new Vector3(revealX,revealY,revealZ);
            d = 2;
        }
    }
}
