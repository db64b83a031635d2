using UnityEngine;

public class bianse : MonoBehaviour
{
    float alpha = 0;
    bool d;
    /// <summary>
    /// Any trigger entry starts the credits fade, switches off the camera's heibaii effect, swaps a
    /// plane material and hides the wall.
    /// </summary>
    void OnTriggerEnter()
    {
        d = true;
        
        GameObject.Find("Camera").GetComponent<heibaii>().enabled = false;
        GameObject.Find("other/planeall/Plane (7)").GetComponent<MeshRenderer>().material = Resources.Load<Material>("materials/plane 1");
        GameObject.Find("wallll").GetComponent<MeshRenderer>().enabled = false;
    }

    void Update()
    {
        if(d)
        {
            // The label alpha rises 0.01 per frame and reaches 1 after about 100 frames, so the
            // fade speed depends on frame rate.
            alpha = alpha + 0.01f;
        }
    }
    /// <summary>
    /// Labels are drawn on every call and stay invisible while alpha is 0. Styles and the font are
    /// rebuilt each call.
    /// </summary>
    void OnGUI()  //游戏界面UI管理
    {
        GUIStyle gameover = new GUIStyle();
        gameover.normal.background = null;
        gameover.normal.textColor = new Color(1, 1, 1, alpha);    //设置字体颜色
        // Sizes follow screen width. At 1600 wide the title font is 200 and the title starts at x
        // = 800 - 400 = 400.
        gameover.fontSize = Screen.width / 8;
        gameover.font = Resources.Load<Font>("textt/CaviarDreams");  //字体

        GUI.Label(new Rect(Screen.width /2  - Screen.width / 16 * 4, Screen.height / 8, 1000, 1000), "The Fall", gameover);

        GUIStyle gameover1 = new GUIStyle();
        gameover1.normal.background = null;
        gameover1.normal.textColor = new Color(1, 1, 1, alpha);    //设置字体颜色
        gameover1.fontSize = Screen.width / 20;
        gameover1.font = Resources.Load<Font>("textt/CaviarDreams");  //字体

        // Each line's y stacks on the title top plus the title font size, so the rows keep their
        // spacing as the width changes.
        GUI.Label(new Rect(Screen.width/2 - Screen.width/16*5, Screen.height / 8 + Screen.width/8 + 60 + Screen.width / 16, 1000, 1000), "made by RalneLix", gameover1);
        GUI.Label(new Rect(Screen.width/2 - Screen.width/16*3.5f, Screen.height / 8 + Screen.width/8 + 60 + Screen.height / 10 + Screen.width / 16, 1000, 1000), "music by Melnozo", gameover1);

        GUIStyle gameover2 = new GUIStyle();
        gameover2.normal.background = null;
        gameover2.normal.textColor = new Color(1, 1, 1, alpha);    //设置字体颜色
        gameover2.fontSize = Screen.width / 40;
        gameover2.font = Resources.Load<Font>("textt/CaviarDreams");  //字体

        GUI.Label(new Rect(Screen.width / 2 - Screen.width/16*5, Screen.height / 8 + Screen.width/8 + 60 + Screen.height / 10 + 60 + Screen.width / 16, 1000, 1000), "Now enjoy the additional part of the Autumn!", gameover2);
    }
}
