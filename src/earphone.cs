/*
 * Turns the object to yaw 0 on odd turn values and 90 on even ones, and spawns a copy of
 * other/yinfuu at the Cube each time turn changes.
 */
using UnityEngine;

public class earphone : MonoBehaviour
{
    GameObject CubeI;
    cube cubescript;
    GameObject musicNote;
    float t; 
    // Start is called before the first frame update
    void Start()
    {
        CubeI = GameObject.Find("Cube");
        cubescript = CubeI.GetComponent<cube>();
        t = 0;
        musicNote = GameObject.Find("other/yinfuu");
    }

    // Update is called once per frame
    void Update()
    {
        if (cubescript.turn != 0)
        {
            if (cubescript.turn % 2 == 1)
            {
                gameObject.transform.localEulerAngles = new Vector3(0,0,0);
            }
            else
            {
                gameObject.transform.localEulerAngles = new Vector3(0,90,0);
            }
        }
        // One spawn per observed change, even if several presses land between frames.
        if (t != cubescript.turn)
        {
            Instantiate(musicNote,CubeI.transform.position,musicNote.transform.rotation);
            t = cubescript.turn;
        }
    }
}
