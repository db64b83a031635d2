using UnityEngine;

public class turnpoints : MonoBehaviour
{
    cube cubescri;
    float t;
    public GameObject points;
    // Start is called before the first frame update
    void Start()
    {
        // Expects cube on the same GameObject.
        cubescri = gameObject.GetComponent<cube>();
        t = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // One marker per change in turn. Two increments in one frame give one marker.
        if(t != cubescri.turn)
        {
            Instantiate(points,gameObject.transform.position,gameObject.transform.rotation);
            t = cubescri.turn;
        }
    }
}
