/*
 * End-of-round screen: shows who won and lets player 1 pick restart or quit with the vertical
 * axis, confirming with Start or P1_Action.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndGame : MonoBehaviour
{
    /// <summary>
    /// 0 is restart and 1 is quit; Menu wraps any other value back into range.
    /// </summary>
    int menu;
    /// <summary>
    /// One step per push: further steps wait until the axis reads exactly 0 again.
    /// </summary>
    bool moved;
    public AudioClip toneA, toneB;
    AudioSource sound;
    public Text winner, restart, quit;
    public static bool survived;
    public GameObject loading;
    public bool single;

    public static bool end;

    void Start()
    {
        survived = false;
        sound = GetComponent<AudioSource>();
        end = true;
    }

    void Update()
    {
        if (survived)
        {
            if(single)
            {
        winner.text = "SURVIVOR WIN";
            }
            else
            {
        winner.text = "SURVIVORS WIN";
            }
        }
        else
        {
        winner.text = "THE HERD WINS";
        }

        //Input
        if (Input.GetAxis("P1_Vertical") > 0 && moved == false)
        {
            // Up lowers the index and down raises it.
            menu -= 1;
            moved = true;
            sound.clip = toneB;
            sound.Play();
        }
        if(Input.GetAxis("P1_Vertical") == 0)
        {
            moved = false;
        }
        if (Input.GetAxis("P1_Vertical") < 0 && moved == false)
        {
            menu += 1;
            moved = true;
            sound.clip = toneB;
            sound.Play();
        }

        // Confirm reads menu before Menu() wraps it, so a step and a confirm in the same frame
        // that leave it at -1 or 2 choose nothing.
        if (Input.GetButtonDown("Start") || Input.GetButtonDown("P1_Action"))
        {
            sound.clip = toneA;
            sound.Play();
            if (menu == 0)
            {
                loading.SetActive(true);
                TheHerd.started = false;
                // Restart reloads build index 2 in single mode and 3 otherwise; quit loads 0.
                if (single)
                {
                    SceneManager.LoadScene(2);
                }
                else
                {
                    SceneManager.LoadScene(3);
                }
                
            }
            else if (menu == 1)
            {
                TheHerd.started = false;
                loading.SetActive(true);
                SceneManager.LoadScene(0);
            }
        }


        Menu();
    }

    /// <summary>
    /// Enlarges and whitens the selected option and shrinks and greys the other, then wraps: 2
    /// becomes 0 and -1 becomes 1, with the highlight following on the next frame.
    /// </summary>
    void Menu()
    {

        if (menu == 0)
        {
            restart.fontSize = 30;
            restart.color = new Color(1, 1, 1);
            quit.fontSize = 20;
            quit.color = new Color(0.3f, 0.3f, 0.3f);
        }
        if (menu == 1)
        {
            quit.fontSize = 30;
            quit.color = new Color(1, 1, 1);
            restart.fontSize = 20;
            restart.color = new Color(0.3f, 0.3f, 0.3f);
        }
        if (menu > 1)
        {
            menu = 0;
        }
        if (menu < 0)
        {
            menu = 1;
        }
    }
}
