using UnityEngine;

public class T : MonoBehaviour
{
    float initialized;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (initialized == 0)
        {
            initialized = 1;
            // Lifted 1000 on the first frame. Each T press lowers it 200, so five presses return
            // it to its start height.
            gameObject.transform.position = gameObject.transform.position + new Vector3(0,1000,0);
        }
        if(Input.GetKeyDown(KeyCode.T))
        {
            gameObject.transform.position = gameObject.transform.position - new Vector3(0,200,0);
        }
        
    }
}
