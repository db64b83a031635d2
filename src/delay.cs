/*
 * Death screen: once the Cube's alive drops to 0, fades in a Restart button that reloads scene 01
 * and controls for the saved "delay" preference. The arrows step it by 0.1 and 0 resets it, each
 * writing PlayerPrefs at once; aoomo reads the same key in Start, so a new value shifts the Cube's
 * start only after the next load.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class delay : MonoBehaviour
{
    cube cubescri;
    bool d;
    float alpha;
    float storedDelay;
    // Start is called before the first frame update
    void Start()
    {
        cubescri = GameObject.Find("Cube").GetComponent<cube>();
        storedDelay = PlayerPrefs.GetFloat("delay",0f);
    }
    void Update()
    {
        // Only the Cube's Start sets alive back to 1, so this stays true until the scene reloads
        // and alpha keeps rising past 1.
        if (cubescri.alive == 0)
        {
            d = true;
            // 0.02 per frame reaches full opacity after about 50 frames.
            alpha = alpha + 0.02f;
        }
    }

    /// <summary>
    /// Nothing is drawn until d latches; styles and the font are rebuilt on every call.
    /// </summary>
    void OnGUI()  //游戏界面UI管理
    {
        if (d)
        {
            GUIStyle restart = new GUIStyle();
            restart.normal.background = null;
            restart.normal.textColor = new Color(1, 1, 1, alpha);    //设置字体颜色
            restart.fontSize = Screen.width / 8;
            restart.font = Resources.Load<Font>("textt/CaviarDreams");  //字体
            //添加一个Restart按钮
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 16 * 3, Screen.height / 8, Screen.width / 16 * 6, Screen.width / 8), "Restart", restart))
            {
                // Reloading reruns every Start, resetting alive and rereading the delay.
                SceneManager.LoadScene("01");  //重新加载游戏场景01
            }




            GUIStyle gameover1 = new GUIStyle();
            gameover1.normal.background = null;
            gameover1.normal.textColor = new Color(1, 1, 1, alpha);    //设置字体颜色
            gameover1.fontSize = Screen.width / 12;
            gameover1.font = Resources.Load<Font>("textt/CaviarDreams");  //字体            
            GUI.Label(new Rect(Screen.width /2 - Screen.width/24 * 2, Screen.height / 3, 1000, 1000), "Delay", gameover1);

            
            // Shows the value held here, which equals the saved preference after any button press.
            GUI.Label(new Rect(Screen.width /2 - Screen.width/24 * 3, Screen.height / 3 + Screen.width/10, 1000, 1000), storedDelay.ToString(), gameover1);
            
            GUIStyle left = new GUIStyle();
            left.normal.background = null;
            left.normal.textColor = new Color(1, 1, 1, alpha);    //设置字体颜色
            left.fontSize = Screen.width / 8;
            left.font = Resources.Load<Font>("textt/CaviarDreams");  //字体            
            if (GUI.Button(new Rect(0, Screen.height / 3, Screen.width / 6, Screen.width / 6), "<", left))
            {
                // For example 0.3 stored becomes 0.2 and is saved immediately.
                storedDelay = storedDelay - 0.1f;
                PlayerPrefs.SetFloat("delay",storedDelay);
            }

            GUIStyle right = new GUIStyle();
            right.normal.background = null;
            right.normal.textColor = new Color(1, 1, 1, alpha);    //设置字体颜色
            right.fontSize = Screen.width / 8;
            right.font = Resources.Load<Font>("textt/CaviarDreams");  //字体            
            if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height / 3, Screen.width / 6, Screen.width / 6), ">", right))
            {
                storedDelay = storedDelay + 0.1f;
                PlayerPrefs.SetFloat("delay",storedDelay);
            }

            GUIStyle zero = new GUIStyle();
            zero.normal.background = null;
            zero.normal.textColor = new Color(1, 1, 1, alpha);    //设置字体颜色
            zero.fontSize = Screen.width / 8;
            zero.font = Resources.Load<Font>("textt/CaviarDreams");  //字体            
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width/24, Screen.height - Screen.width / 6, Screen.width / 6, Screen.width / 6), "0", zero))
            {
                // Resets both the displayed value and the saved preference.
                storedDelay = 0;
                PlayerPrefs.SetFloat("delay",storedDelay);
            }
        }
    }
}
