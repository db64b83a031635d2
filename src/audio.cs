using UnityEngine;

public class audio : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Music is tied to the first turn input: enabling the source on a click or Space press.
        if (Input.GetMouseButtonDown(0))
        {
            GetComponent<AudioSource>().enabled = true;
        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
            GetComponent<AudioSource>().enabled = true;
        }
    }
}
