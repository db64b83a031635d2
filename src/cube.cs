/*
 * Player block: Space or left click raises turn, and FixedUpdate moves the block while alive is 1,
 * along local +x on odd turn and local +z on even. An obstacle collision sets alive to 0, plays
 * the death sound and stops the tail; other components read turn and alive, and some increment
 * turn.
 */
using UnityEngine;

public class cube : MonoBehaviour
{
    public float turn;   //按空格键使小方块转向
    public float speed;  //小方块的前进速度
    Rigidbody cube_rb;   //定义刚体组件
    Transform cube_tf;   //定义变换组件
    public float alive;

    // Start is called before the first frame update
    void Start()
    {
        turn = 0;
        speed = 13;
        alive = 1;
        cube_rb = gameObject.GetComponent<Rigidbody>();
        cube_tf = gameObject.GetComponent<Transform>();
    }

    // Update is called once per frame  
    void Update()
    {
        
        if (Input.GetKeyDown(KeyCode.Space) == true)
        {
            turn++; 
        }

        if (Input.GetMouseButtonDown(0) == true)
        {
            turn++;
        }
        
        // Before the first press, M and N nudge the start along x by 0.1 per frame.
        if (turn == 0)
        {
            if (Input.GetKey(KeyCode.M))
            {
                cube_tf.position = cube_tf.position + new Vector3(0.1f, 0, 0);
            }
            if (Input.GetKey(KeyCode.N))
            {
                cube_tf.position = cube_tf.position - new Vector3(0.1f, 0, 0);
            }
        }
    }

    // FixedUpdate is called every fixed frame-rate frame
    void FixedUpdate()
    {
        if (turn != 0)
        {
            if (alive == 1)
            {
                if (turn % 2 == 0)
                {
                    // speed 13 moves 13 units per second.
                    cube_tf.Translate(Vector3.forward * speed * Time.deltaTime);  //小方块以speed的速度沿着本地坐标的+z方向
                }
                else
                {
                    cube_tf.Translate(Vector3.right * speed * Time.deltaTime);
                }
            }
        }
    }

    void OnCollisionEnter(Collision e)
    {
        if(e.collider.tag == "obstacle")
        {
            GameObject.Find("other/diesound").GetComponent<AudioSource>().enabled = true;
            // Later presses still raise turn, but the block no longer moves.
            alive = 0f;
            gameObject.GetComponent<tail>().enabled = false;
        }
    }

}
