using UnityEngine;

public class congrats : MonoBehaviour
{
    float alpha = 0;
    bool d;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (d)
        {
            // Alpha rises 0.01 per frame, about 100 frames to fully opaque.
            alpha = alpha + 0.01f;
        }
    }

    /// <summary>
    /// Only a collision with the object named "Cube" starts the fade.
    /// </summary>
    void OnCollisionEnter(Collision e)
    {
        if (e.collider.name == "Cube")
        {
            d = true;
        }
    }

    /// <summary>
    /// Drawn on every call and hidden while alpha is 0. Styles and the font are rebuilt each call.
    /// </summary>
    void OnGUI()  //游戏界面UI管理
    {
        GUIStyle gameover = new GUIStyle();
        gameover.normal.background = null;
        gameover.normal.textColor = new Color(1, 1, 1, alpha);    //设置字体颜色
        gameover.fontSize = Screen.width / 8;
        gameover.font = Resources.Load<Font>("textt/CaviarDreams");  //字体

        GUI.Label(new Rect(Screen.width /2  - Screen.width / 16 * 4, Screen.height / 8, 1000, 1000), "The Fall", gameover);

        GUIStyle gameover1 = new GUIStyle();
        gameover1.normal.background = null;
        gameover1.normal.textColor = new Color(1, 1, 1, alpha);    //设置字体颜色
        gameover1.fontSize = Screen.width / 20;
        gameover1.font = Resources.Load<Font>("textt/CaviarDreams");  //字体

        GUI.Label(new Rect(Screen.width/2 - Screen.width/16*5, Screen.height / 8 + Screen.width/8 + 60 + Screen.width / 16, 1000, 1000), "made by RalneLix", gameover1);
        // The second credit sits 40 px lower than the first (100 vs 60 added) and is shifted right
        // by 1.5 sixteenths of the width.
        GUI.Label(new Rect(Screen.width/2 - Screen.width/16*3.5f, Screen.height / 8 + Screen.width/8 + 100 + Screen.width / 16, 1000, 1000), "music by Melnozo", gameover1);
    }
}
