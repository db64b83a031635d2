using UnityEngine;

public class camera : MonoBehaviour
{
    public GameObject camerasview;
    public Vector3 camera_to_cube;
    public float camera_speed;
    // Start is called before the first frame update
    void Start()
    {
        camerasview = GameObject.Find("Cube");
        // The offset is captured once, so the camera keeps the framing set in the scene.
        camera_to_cube = transform.position - camerasview.transform.position;
        camera_speed = 1;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        Vector3 tcp = camerasview.transform.position + camera_to_cube;
        // Each step closes only a fraction of the gap (speed * step, e.g. 0.02 at 50 Hz). This
        // gives a lagging follow.
        transform.position = Vector3.Lerp(transform.position,tcp,camera_speed * Time.deltaTime);
    }
}
