using UnityEngine.SceneManagement;
using UnityEngine;

public class game : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // R reloads scene "01" at any time, alive or not.
        if(Input.GetKeyDown(KeyCode.R))
        {
            SceneManager.LoadScene("01");  //重新加载游戏01场景
        }
    }
}
