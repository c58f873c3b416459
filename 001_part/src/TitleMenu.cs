/*
 * Runs a title screen from a single MonoBehaviour: a language picker, a two-entry main menu, three
 * save slots with a difficulty step and a delete prompt, an options list, scrolling credits and a
 * loading bar. Start reads the three slot files once through LoadSlots. Each frame, Update renames
 * the HUD button objects for the controller type. Unless a scene is loading, it then runs Lang,
 * Select, Title, SaveMenu, Options, Credits and Menu in that order. Select turns player 0's input
 * into changes of the selection indices, mode flags and static settings on Game, SaveOptions,
 * Players, Cutscene and HerdHorde, while the other per-frame methods wrap those indices or turn
 * the flags into shown, hidden and highlighted objects.
 */
using UnityEngine;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Rewired;

public class TitleMenu : MonoBehaviour
{
    /// <summary>
    /// Language picker entries. Each GameObject is paired with the Renderer whose material Lang
    /// swaps between white and dark to mark the highlighted entry. Both entries are shown only
    /// while langselected is false.
    /// </summary>
    public GameObject english;
    public Renderer englishrend;
    public GameObject espanol;
    public Renderer espanolrend;
    /// <summary>
    /// Main menu entries, one pair per language. start and options are used when Game.language is
    /// 1, empezar and opciones when it is 2. Menu scales the highlighted entry to 1.0 and the other
    /// to 0.75.
    /// </summary>
    public GameObject start;
    public Renderer startrend;
    public GameObject empezar;
    public Renderer empezarrend;
    public GameObject options;
    public Renderer optionsrend;
    public GameObject opciones;
    public Renderer opcionesrend;
    /// <summary>
    /// Title objects for Game.language 1 and 2. Title activates the one that matches the chosen
    /// language and hides the other.
    /// </summary>
    public GameObject title;
    public GameObject titlespanish;
    /// <summary>
    /// Shown together with hud only after a language has been chosen.
    /// </summary>
    public GameObject version;
    public GameObject credits;
    /// <summary>
    /// Highlight and dim materials shared by the language picker and the main menu entries.
    /// </summary>
    public Material white;
    public Material dark;
    /// <summary>
    /// Sound prefabs, each instantiated as a new copy at this object's position. toneA plays for
    /// moves, value changes, backing out and prompts. toneB plays mainly for confirmations with X.
    /// </summary>
    public GameObject toneA;
    public GameObject toneB;

    /// <summary>
    /// Picker index. When X is pressed, 0 maps to Game.language 1 and 1 maps to Game.language 2.
    /// Select can push it to -1 or 2, and Lang wraps it back on the next frame.
    /// </summary>
    int lang = 0;
    /// <summary>
    /// Main menu index: 0 selects the start entry and 1 the options entry. Menu wraps it into 0..1
    /// after Select changes it.
    /// </summary>
    int menu = 0;

    /// <summary>
    /// False while the language picker is showing. Start sets it when Game.language is already
    /// non-zero, and backing out of the main menu clears it.
    /// </summary>
    bool langselected = false;

    /// <summary>
    /// Makes stick navigation one step per push. Any up, down, left or right action sets it, and it
    /// clears only when both axes read exactly 0 and no prompt is open, so holding the stick does
    /// not repeat the move.
    /// </summary>
    bool moved = false;
    bool movedKey = false;

    //load screen
    public GameObject load;
    /// <summary>
    /// Loading bar whose x scale Update sets from the scene load progress. load, eng and spa are
    /// the loading screen and its per-language labels, switched on when a load starts.
    /// </summary>
    public GameObject bar;
    public GameObject eng;
    public GameObject spa;

    /// <summary>
    /// Once true, Update stops running the menu methods and only advances the bar. Nothing in this
    /// class sets it back to false.
    /// </summary>
    private bool loading = false;

    //save menu
    int save = 0;
    /// <summary>
    /// True while the three save slots are showing. Up and down then move save instead of menu, and
    /// Menu wraps save within 0..2.
    /// </summary>
    bool saveselect = false;

    //options menu
    public static int option = 0;
    /// <summary>
    /// True while the options list is open. option is static, so its value outlives any single
    /// instance. It is reset to 0 when the list is closed with Circle or Start.
    /// </summary>
    bool optionselect = false;

    //credits
    bool creditselect = false;
    /// <summary>
    /// Credits panel and the object scrolled inside it. Credits moves scroll's local y upward from
    /// minY toward maxY.
    /// </summary>
    public GameObject creditbox;
    public GameObject scroll;
    /// <summary>
    /// Scroll limits in local units. For example, with scrollSpeed 20 at 60 frames per second,
    /// automatic scrolling adds about 0.33 to y per frame.
    /// </summary>
    public float maxY;
    public float minY;
    public float scrollSpeed;

    //save display menu
    public Material selected;
    /// <summary>
    /// Materials for the selected and unselected slot frames box1, box2 and box3.
    /// </summary>
    public Material notselected;

    /// <summary>
    /// Per slot: slot is the container, empty and save are the two alternative contents chosen by
    /// the matching file flag, box is the highlighted frame, and diff is the difficulty chooser
    /// shown in place of the contents.
    /// </summary>
    public GameObject slot1;
    public GameObject empty1;
    public GameObject save1;
    public Renderer box1;
    public GameObject diff1;
    /// <summary>
    /// True only after LoadSlots deserialized this slot's file without an exception, and cleared
    /// again when the slot is deleted. It decides between starting a new game and continuing.
    /// </summary>
    bool file1 = false;

    public GameObject slot2;
    public GameObject empty2;
    public GameObject save2;
    public Renderer box2;
    public GameObject diff2;
    bool file2 = false;

    public GameObject slot3;
    public GameObject empty3;
    public GameObject save3;
    public Renderer box3;
    public GameObject diff3;
    bool file3 = false;

    /// <summary>
    /// Options panel shown by Options while optionselect is true.
    /// </summary>
    public GameObject optionbox;
    /// <summary>
    /// True while choosing the difficulty for an empty slot. Left and right then change
    /// SaveOptions.difficulty within 0..5, and X starts the game.
    /// </summary>
    bool difficultyselect = false;


    //save test, used to display character data in menu
    public int Aresource;
    /// <summary>
    /// Slot A data copied from its save file by LoadSlots. A slot without a readable file keeps the
    /// default values in its group.
    /// </summary>
    public int Afood;
    public int Abones;
    public int Aherd;
    public float Atime;

    public bool Asurvivor;
    public bool Asheriff;
    public bool Afarmer;
    public bool Acounselor;   
    public bool Adrunk;
    public bool Ahousewife;
    public bool Ajock;
    public bool Anurse;
    public bool Agirlscout;
    public bool Agravedigger;
    public bool Amountainman;

    public bool Agrimkey;
    public bool Acave;
    public bool Acrypt;
    public bool Ahospital;

    public bool Agas1;
    public bool Agas2;
    public bool Agas3;
    public bool Agas4;

    public int Acar;

    /// <summary>
    /// Slot B copies of the same SaveData fields, filled from the Slot_B file.
    /// </summary>
    public int Bresource;
    public int Bfood;
    public int Bbones;
    public int Bherd;
    public float Btime;

    public bool Bsurvivor;
    public bool Bsheriff;
    public bool Bfarmer;
    public bool Bcounselor;
    public bool Bdrunk;
    public bool Bhousewife;
    public bool Bjock;
    public bool Bnurse;
    public bool Bgirlscout;
    public bool Bgravedigger;
    public bool Bmountainman;

    public bool Bgrimkey;
    public bool Bcave;
    public bool Bcrypt;
    public bool Bhospital;

    public bool Bgas1;
    public bool Bgas2;
    public bool Bgas3;
    public bool Bgas4;

    public int Bcar;

    /// <summary>
    /// Slot C copies of the same SaveData fields, filled from the Slot_C file.
    /// </summary>
    public int Cresource;
    public int Cfood;
    public int Cbones;
    public int Cherd;
    public float Ctime;

    public bool Csurvivor;
    public bool Csheriff;
    public bool Cfarmer;
    public bool Ccounselor;
    public bool Cdrunk;
    public bool Chousewife;
    public bool Cjock;
    public bool Cnurse;
    public bool Cgirlscout;
    public bool Cgravedigger;
    public bool Cmountainman;

    public bool Cgrimkey;
    public bool Ccave;
    public bool Ccrypt;
    public bool Chospital;

    public bool Cgas1;
    public bool Cgas2;
    public bool Cgas3;
    public bool Cgas4;

    public int Ccar;

    //are you sure menu
    bool sure = false;
    /// <summary>
    /// The open confirmation prompt, either the delete prompt over a slot or the quit prompt. It is
    /// kept so that Circle, Start or a confirmed delete can destroy it. While sure is true, stick
    /// navigation and X are blocked.
    /// </summary>
    GameObject suresave;
    /// <summary>
    /// Prefabs for the quit and delete prompts. Their instances are renamed PC, PS4 or XBOX from
    /// Players.p1Control, the same way as the HUD buttons.
    /// </summary>
    public GameObject quitsure;
    public GameObject areyousure;

    /// <summary>
    /// Objects renamed every frame by Update to match Players.p1Control.
    /// </summary>
    public GameObject[] hudbuttons;
    public GameObject hud;

    /// <summary>
    /// Quit entry of the options list. Menu hides it on PS4, where option stops at 7, so the quit
    /// action at 8 cannot be reached there.
    /// </summary>
    public GameObject quitoption;


    /// <summary>
    /// Starts an asynchronous load of the scene with the given build index and stores the operation
    /// in async before yielding. StartCoroutine runs the body up to the first yield at once, so
    /// async is set before the next Update reads its progress.
    /// </summary>
    IEnumerator LoadALevel(int levelName)
    {
        async = SceneManager.LoadSceneAsync(levelName);
        yield return async;
    }
    /// <summary>
    /// Current load operation. It is read only while loading is true, and every call site sets
    /// loading in the same step that starts LoadALevel.
    /// </summary>
    AsyncOperation async;

    // Use this for initialization
    void Start ()
    {
        // Time.timeScale is global and persists across scene loads, so it is reset to 1 here;
        // credit scrolling depends on Time.deltaTime. The slot files are then read before the
        // first Update draws the slots.
        Time.timeScale = 1;
        LoadSlots();

        // Game.language 0 means no language has been chosen yet. Any other value skips the picker,
        // for example when this scene is entered again after a language was set.
        if (Game.language != 0)
        {
            langselected = true;
        }

    }
	
	// Update is called once per frame
	void Update ()
    {
        // Renames every HUD button to PC, PS4 or XBOX for p1Control 0, 1 or 2; any other value
        // keeps the previous names. This runs even while a scene is loading.
        if(Players.p1Control == 0)
        {
            for(int i = 0; i < hudbuttons.Length; i++)
            {
                hudbuttons[i].transform.name = "PC";
            }
        }
        if(Players.p1Control == 1)
        {
            for (int i = 0; i < hudbuttons.Length; i++)
            {
                hudbuttons[i].transform.name = "PS4";
            }
        }
        if(Players.p1Control == 2)
        {
            for (int i = 0; i < hudbuttons.Length; i++)
            {
                hudbuttons[i].transform.name = "XBOX";
            }
        }

        // Lang runs before Select and Menu runs after it. An index that Select pushes out of range
        // is therefore wrapped later in the same frame for menu, save and option, but lang is
        // wrapped only by the next frame's Lang.
        if (!loading)
        {
            Lang();
            Select();
            Title();
            SaveMenu();

            Options();
            Credits();
            Menu();
        }
        else
        {
            // The bar width follows load progress with a 0.1 head start. A progress of 0.5 gives
            // an x scale of 0.6, and the bar is never zero width.
            bar.transform.localScale = new Vector3(async.progress + 0.1f, bar.transform.localScale.y, bar.transform.localScale.z);
        }

	}

    /// <summary>
    /// Highlights the main menu entry for the current language, then wraps menu, save and option.
    /// Highlighting happens before wrapping, so in the frame where an index steps to -1 or past its
    /// end, no branch matches and the previous highlight stays. The wrapped entry is highlighted on
    /// the next frame.
    /// </summary>
    void Menu()
    {
        if(langselected)
        {
            if (Game.language == 1)
            {
                if(menu == 0)
                {
                    start.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    options.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                    startrend.material = white;
                    optionsrend.material = dark;
                }
                if(menu == 1)
                {
                    start.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                    options.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    startrend.material = dark;
                    optionsrend.material = white;
                }
            }
            else if (Game.language == 2)
            {
                if(menu == 0)
                {
                    empezar.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    opciones.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                    empezarrend.material = white;
                    opcionesrend.material = dark;
                }
                if(menu == 1)
                {
                    empezar.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                    opciones.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    empezarrend.material = dark;
                    opcionesrend.material = white;
                }
            }
            // Wraps around: -1 becomes 1 and 2 becomes 0. For example, with menu at 0, pressing up
            // gives -1 in Select, the wrap here sets 1, and the next frame enlarges the options
            // entry.
            if (menu < 0)
            {
                menu = 1;
            }
            if (menu > 1)
            {
                menu = 0;
            }
            // Save slots wrap the same way over 0..2. SaveMenu has already run this frame, so its
            // frame highlight catches up on the next frame.
            if(save < 0)
            {
                save = 2;
            }
            if(save > 2)
            {
                save = 0;
            }

            //options
            
            if (!Platform.PS4)
            {
                // Off PS4 there are nine options, 0..8, with 8 the quit entry, and quitoption is
                // forced visible. On PS4 the range is 0..7 and quitoption is hidden.
                if (option < 0)
                {
                    option = 8;
                }
                if (option > 8)
                {
                    option = 0;
                }

                if (!quitoption.activeSelf)
                {
                    quitoption.SetActive(true);
                }
            }
            else
            {
                if (quitoption.activeSelf)
                {
                    quitoption.SetActive(false);
                }

                if (option < 0)
                {
                    option = 7;
                }
                if (option > 7)
                {
                    option = 0;
                }
            }
                
            
        }
    }

    /// <summary>
    /// While credits are open, shows the panel and scrolls upward at scrollSpeed units per second
    /// until local y is no longer below maxY. While closed, hides the panel and pins y to minY
    /// every frame, so reopening always starts from minY.
    /// </summary>
    void Credits()
    {
        if (creditselect)
        {
            if (!creditbox.activeSelf)
            {
                creditbox.SetActive(true);
            }
            if (scroll.transform.localPosition.y < maxY)
            {
                scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x, scroll.transform.localPosition.y + scrollSpeed * Time.deltaTime, scroll.transform.localPosition.z);
            }
        }
        else
        {
            if (creditbox.activeSelf)
            {
                creditbox.SetActive(false);
            }
            scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x, minY, scroll.transform.localPosition.z);
        }
    }

    /// <summary>
    /// Shows the options panel only while optionselect is true. The activeSelf checks avoid calling
    /// SetActive on every frame.
    /// </summary>
    void Options()
    {
        if(optionselect)
        {
            if (!optionbox.activeSelf)
            {
                optionbox.SetActive(true);
            }
        }
        else
        {
            if (optionbox.activeSelf)
            {
                optionbox.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Turns saveselect, difficultyselect, save and the file flags into visible slot state. With
    /// the list open, the slot being set up shows its difficulty chooser during difficulty
    /// selection. Otherwise each slot shows its save or empty content according to its file flag,
    /// and the selected slot's frame gets the selected material. With the list closed, the
    /// containers and contents are hidden.
    /// </summary>
    void SaveMenu()
    {
        if(saveselect)
        {
            if(!slot1.activeSelf)
            {
                slot1.SetActive(true);
            }
            if (!slot2.activeSelf)
            {
                slot2.SetActive(true);
            }
            if (!slot3.activeSelf)
            {
                slot3.SetActive(true);
            }

            // Only the slot at save swaps its contents for its diff object; the other two keep
            // whatever content they showed before.
            if (difficultyselect)
            {
                if (save == 0)
                {
                    if (!diff1.activeSelf)
                    {
                        diff1.SetActive(true);
                    }
                    if (empty1.activeSelf)
                    {
                        empty1.SetActive(false);
                    }
                    if (save1.activeSelf)
                    {
                        save1.SetActive(false);
                    }
                }

                if (save == 1)
                {
                    if (!diff2.activeSelf)
                    {
                        diff2.SetActive(true);
                    }
                    if (empty2.activeSelf)
                    {
                        empty2.SetActive(false);
                    }
                    if (save2.activeSelf)
                    {
                        save2.SetActive(false);
                    }
                }


                if (save == 2)
                {
                    if (!diff3.activeSelf)
                    {
                        diff3.SetActive(true);
                    }
                    if (empty3.activeSelf)
                    {
                        empty3.SetActive(false);
                    }
                    if (save3.activeSelf)
                    {
                        save3.SetActive(false);
                    }
                }
               
            }
            else
            {
                // Leaving difficulty selection hides all three choosers before the contents are
                // restored below.
                if (diff1.activeSelf)
                {
                    diff1.SetActive(false);
                }
                if (diff2.activeSelf)
                {
                    diff2.SetActive(false);
                }
                if (diff3.activeSelf)
                {
                    diff3.SetActive(false);
                }


                // A slot with a loaded file shows save and otherwise shows empty. Select runs
                // earlier in the frame, so a deletion switches the slot to empty in the same
                // frame.
                if (file1)
                {
                    if (empty1.activeSelf)
                    {
                        empty1.SetActive(false);
                    }
                    if (!save1.activeSelf)
                    {
                        save1.SetActive(true);
                    }
                }
                else
                {
                    if (!empty1.activeSelf)
                    {
                        empty1.SetActive(true);
                    }
                    if (save1.activeSelf)
                    {
                        save1.SetActive(false);
                    }
                }

                if (file2)
                {
                    if (empty2.activeSelf)
                    {
                        empty2.SetActive(false);
                    }
                    if (!save2.activeSelf)
                    {
                        save2.SetActive(true);
                    }
                }
                else
                {
                    if (!empty2.activeSelf)
                    {
                        empty2.SetActive(true);
                    }
                    if (save2.activeSelf)
                    {
                        save2.SetActive(false);
                    }
                }

                if (file3)
                {
                    if (empty3.activeSelf)
                    {
                        empty3.SetActive(false);
                    }
                    if (!save3.activeSelf)
                    {
                        save3.SetActive(true);
                    }
                }
                else
                {
                    if (!empty3.activeSelf)
                    {
                        empty3.SetActive(true);
                    }
                    if (save3.activeSelf)
                    {
                        save3.SetActive(false);
                    }
                }
            }
            

            // Frame highlight for the selected slot. While save is briefly out of range, none of
            // these branches match and the materials stay as they were.
            if (save == 0)
            {
                box1.material = selected;
                box2.material = notselected;
                box3.material = notselected;
            }
            if (save == 1)
            {
                box1.material = notselected;
                box2.material = selected;
                box3.material = notselected;
            }
            if (save == 2)
            {
                box1.material = notselected;
                box2.material = notselected;
                box3.material = selected;
            }
        }
        else
        {
            if (slot1.activeSelf)
            {
                slot1.SetActive(false);
            }
            if (empty1.activeSelf)
            {
                empty1.SetActive(false);
            }
            if (save1.activeSelf)
            {
                save1.SetActive(false);
            }

            if (slot2.activeSelf)
            {
                slot2.SetActive(false);
            }
            if (empty2.activeSelf)
            {
                empty2.SetActive(false);
            }
            if (save2.activeSelf)
            {
                save2.SetActive(false);
            }


            if (slot3.activeSelf)
            {
                slot3.SetActive(false);
            }
            if (empty3.activeSelf)
            {
                empty3.SetActive(false);
            }
            if (save3.activeSelf)
            {
                save3.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Once a language is chosen, shows hud, version and credits plus the title and menu entries
    /// for Game.language 1 or 2, and hides the other language's set. While the picker is up, it
    /// hides all of them.
    /// </summary>
    void Title()
    {
        if(langselected)
        {
            if(!hud.activeSelf)
            {
                hud.SetActive(true);
            }
            if (!version.activeSelf)
            {
                version.SetActive(true);
            }
            if (!credits.activeSelf)
            {
                credits.SetActive(true);
            }

            if (Game.language == 1)
            {
                if (!start.activeSelf)
                {
                    start.SetActive(true);
                }
                if (!options.activeSelf)
                {
                    options.SetActive(true);
                }
                if (!title.activeSelf)
                {
                    title.SetActive(true);
                }

                if (empezar.activeSelf)
                {
                    empezar.SetActive(false);
                }
                if (opciones.activeSelf)
                {
                    opciones.SetActive(false);
                }
                if (titlespanish.activeSelf)
                {
                    titlespanish.SetActive(false);
                }

            }
            else if (Game.language == 2)
            {
                if (!empezar.activeSelf)
                {
                    empezar.SetActive(true);
                }
                if (!opciones.activeSelf)
                {
                    opciones.SetActive(true);
                }
                if (!titlespanish.activeSelf)
                {
                    titlespanish.SetActive(true);
                }

                if (start.activeSelf)
                {
                    start.SetActive(false);
                }
                if (options.activeSelf)
                {
                    options.SetActive(false);
                }
                if (title.activeSelf)
                {
                    title.SetActive(false);
                }
            }
        }
        else
        {
            if (hud.activeSelf)
            {
                hud.SetActive(false);
            }
            if (version.activeSelf)
            {
                version.SetActive(false);
            }
            if (credits.activeSelf)
            {
                credits.SetActive(false);
            }

            if (Game.language == 1)
            {
                if (start.activeSelf)
                {
                    start.SetActive(false);
                }
                if (options.activeSelf)
                {
                    options.SetActive(false);
                }
                if (title.activeSelf)
                {
                    title.SetActive(false);
                }

                if (empezar.activeSelf)
                {
                    empezar.SetActive(false);
                }
                if (opciones.activeSelf)
                {
                    opciones.SetActive(false);
                }
                if (titlespanish.activeSelf)
                {
                    titlespanish.SetActive(false);
                }

            }
            else if (Game.language == 2)
            {
                if (empezar.activeSelf)
                {
                    empezar.SetActive(false);
                }
                if (opciones.activeSelf)
                {
                    opciones.SetActive(false);
                }
                if (titlespanish.activeSelf)
                {
                    titlespanish.SetActive(false);
                }

                if (start.activeSelf)
                {
                    start.SetActive(false);
                }
                if (options.activeSelf)
                {
                    options.SetActive(false);
                }
                if (title.activeSelf)
                {
                    title.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// While no language is chosen, shows both picker entries, enlarges and brightens the one at
    /// lang, then wraps lang over 0..1. Once a language is chosen, it hides both entries.
    /// </summary>
    void Lang()
    {
        if(!langselected)
        {
            if (!english.activeSelf)
            {
                english.SetActive(true);
            }
            if(!espanol.activeSelf)
            {
                espanol.SetActive(true);
            }

            if(lang == 0)
            {
                english.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                espanol.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                englishrend.material = white;
                espanolrend.material = dark;
            }
            else if(lang == 1)
            {
                english.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                espanol.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                englishrend.material = dark;
                espanolrend.material = white;
            }

            // Wrapping comes after highlighting, and Lang runs before Select. After lang steps to
            // -1 or 2, the highlight therefore updates a frame later.
            if(lang < 0)
            {
                lang = 1;
            }
            if(lang > 1)
            {
                lang = 0;
            }

        }
        else
        {
            if (english.activeSelf)
            {
                english.SetActive(false);
            }
            if (espanol.activeSelf)
            {
                espanol.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Converts player 0's Rewired axes and buttons into changes of the indices, mode flags and
    /// static settings; apart from the file flags set by LoadSlots, the other per-frame methods
    /// only wrap or display these. Stick moves fire once per push through moved, and open prompts
    /// block them. Block order matters: X handles difficulty selection before the slot list, so one
    /// press cannot both open the chooser and start a game.
    /// </summary>
    void Select()
    {
        //scroll credits
        if (ReInput.players.Players[0].GetAxis("Vertical") > 0.5f && creditselect)
        {
            // With credits open, holding up moves the list down and holding down moves it up. This
            // manual scroll runs every frame rather than once per push, at ten times the automatic
            // speed.
            scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x, scroll.transform.localPosition.y - scrollSpeed * 10 * Time.deltaTime, scroll.transform.localPosition.z);
        }
        if (ReInput.players.Players[0].GetAxis("Vertical") < -0.5f && creditselect)
        {
            scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x, scroll.transform.localPosition.y + scrollSpeed * 10 * Time.deltaTime, scroll.transform.localPosition.z);
        }
        

        //up
        if (ReInput.players.Players[0].GetAxis("Vertical") > 0.5f && !moved && !sure)
        {
            // Up decrements the index of the active list. In options it applies only while credits
            // are closed, the main menu moves only when no submenu is open, and save does not move
            // during difficulty selection.
            if (!langselected)
            {
                lang--;

                Instantiate(toneA, transform.position, transform.rotation);
            }
            else
            {
                if (saveselect && !difficultyselect)
                {
                    save--;

                    Instantiate(toneA, transform.position, transform.rotation);
                }

                if(optionselect && !creditselect)
                {
                    option--;

                    Instantiate(toneA, transform.position, transform.rotation);
                }

                if(!saveselect && !optionselect && !creditselect)
                {
                    menu--;

                    Instantiate(toneA, transform.position, transform.rotation);
                }
            }
            // Set even when nothing changed, for example during credits, so the stick must return
            // to centre before the next move.
            moved = true;
        }


        //left
        if (ReInput.players.Players[0].GetAxis("Horizontal") < -0.5f && !moved && !sure)
        {
            // During difficulty selection, left and right step SaveOptions.difficulty, clamped to
            // 0..5 rather than wrapping. No tone plays at either end.
            if (difficultyselect)
            {
                if(SaveOptions.difficulty > 0)
                {
                    SaveOptions.difficulty--;

                    Instantiate(toneA, transform.position, transform.rotation);
                }
            }

            // In the options list, left and right act the same on the toggles and the language.
            // Music and sfx step down here and up in the right-hand branch, within 0..9. Options 7
            // and 8 do nothing on left or right.
            if(optionselect)
            {
                if(option == 0)
                {
                    if (SaveOptions.music > 0)
                    {
                        SaveOptions.music--;

                        Instantiate(toneA, transform.position, transform.rotation);
                    }
                }

                if(option == 1)
                {
                    if (SaveOptions.sfx > 0)
                    {
                        SaveOptions.sfx--;

                        Instantiate(toneA, transform.position, transform.rotation);
                    }
                }
                if(option == 2)
                {
                    SaveOptions.shake = !SaveOptions.shake;

                    Instantiate(toneA, transform.position, transform.rotation);
                }
                if(option == 3)
                {
                    SaveOptions.blur = !SaveOptions.blur;

                    Instantiate(toneA, transform.position, transform.rotation);
                }

                if (option == 4)
                {
                    SaveOptions.blood = !SaveOptions.blood;

                    Instantiate(toneA, transform.position, transform.rotation);
                }

                if (option == 5)
                {
                    // The language toggles between the two values: 1 or below becomes 2, and
                    // anything else becomes 1. Title and Menu switch the visible entries in the
                    // same frame.
                    if(Game.language <= 1)
                    {
                        Game.language = 2;
                    }
                    else
                    {
                        Game.language = 1;
                    }

                    Instantiate(toneA, transform.position, transform.rotation);
                }
                if (option == 6)
                {
                    HerdHorde.horde = !HerdHorde.horde;

                    Instantiate(toneA, transform.position, transform.rotation);
                }
            }
           
            moved = true;
        }


        // Only an exact zero on both axes re-arms navigation, and not while a prompt is open. If a
        // prompt closes while the stick is held, the stick must be released before the next move.
        if (ReInput.players.Players[0].GetAxis("Vertical") == 0 && !sure && ReInput.players.Players[0].GetAxis("Horizontal") == 0)
        {
            moved = false;
        }


        //down
        if (ReInput.players.Players[0].GetAxis("Vertical") < -0.5f && !moved && !sure)
        {
            // Down mirrors up with increments; Menu and Lang wrap the results.
            if (!langselected)
            {
                lang++;

                Instantiate(toneA, transform.position, transform.rotation);
            }
            else
            {
                if (saveselect && !difficultyselect)
                {
                    save++;

                    Instantiate(toneA, transform.position, transform.rotation);
                }

                if (optionselect && !creditselect)
                {
                    option++;

                    Instantiate(toneA, transform.position, transform.rotation);
                }

                if (!saveselect && !optionselect && !creditselect)
                {
                    menu++;

                    Instantiate(toneA, transform.position, transform.rotation);
                }
            }
            moved = true;
        }

        //right
        if (ReInput.players.Players[0].GetAxis("Horizontal") > 0.5f && !moved && !sure)
        {
            if (difficultyselect)
            {
                // Difficulty stops at 5.
                if (SaveOptions.difficulty < 5)
                {
                    SaveOptions.difficulty++;

                    Instantiate(toneA, transform.position, transform.rotation);
                }
            }

            if (optionselect)
            {
                if (option == 0)
                {
                    // Music and sfx volumes stop at 9.
                    if (SaveOptions.music < 9)
                    {
                        SaveOptions.music++;

                        Instantiate(toneA, transform.position, transform.rotation);
                    }
                }

                if (option == 1)
                {
                    if (SaveOptions.sfx < 9)
                    {
                        SaveOptions.sfx++;

                        Instantiate(toneA, transform.position, transform.rotation);
                    }
                }
                if (option == 2)
                {
                    SaveOptions.shake = !SaveOptions.shake;

                    Instantiate(toneA, transform.position, transform.rotation);
                }
                if (option == 3)
                {
                    SaveOptions.blur = !SaveOptions.blur;

                    Instantiate(toneA, transform.position, transform.rotation);
                }

                if (option == 4)
                {
                    SaveOptions.blood = !SaveOptions.blood;

                    Instantiate(toneA, transform.position, transform.rotation);
                }

                if (option == 5)
                {
                    if (Game.language <= 1)
                    {
                        Game.language = 2;
                    }
                    else
                    {
                        Game.language = 1;
                    }

                    Instantiate(toneA, transform.position, transform.rotation);
                }
                if (option == 6)
                {
                    HerdHorde.horde = !HerdHorde.horde;

                    Instantiate(toneA, transform.position, transform.rotation);
                }
            }
            
            moved = true;
        }



        // Quit confirmation. It is reached only while the quit prompt is open in the options list
        // with option 8 selected. The delete confirmation further down uses the same button but
        // requires saveselect.
        if (ReInput.players.Players[0].GetButtonDown("Triangle") && sure && !saveselect && optionselect && option == 8)
        {
            print("Quit");
            Application.Quit();
        }
        //x
        if (ReInput.players.Players[0].GetButtonDown("X") && !sure)
        {

            // The controller type is decided on confirm: if the keyboard Space key went down this
            // frame, p1Control becomes 0, otherwise 1. The other three players are set to 1. Value
            // 2 is never set here.
            if (Input.GetKeyDown(KeyCode.Space))
            {
                Players.p1Control = 0;
            }
            else
            {
                Players.p1Control = 1;
            }

            Players.p2Control = 1;
            Players.p3Control = 1;
            Players.p4Control = 1;


            // From the picker, X maps lang 0 to Game.language 1 and lang 1 to Game.language 2,
            // then opens the main menu.
            if (!langselected)
            {
                if(lang == 0)
                {
                    Game.language = 1;
                }
                else if(lang == 1)
                {
                    Game.language = 2;
                }

                langselected = true;

                Instantiate(toneB, transform.position, transform.rotation);
            }
            else
            {
                // Difficulty confirmed: shows the loading screen with the label for the current
                // language, sets the slot's Game.saveA, saveB or saveC flag and starts the load.
                // An empty slot sets Game.newGame and loads scene index 16 with Cutscene.started
                // false. A slot with a file loads scene index 2 with Cutscene.started true.
                if(difficultyselect)
                {
                    Instantiate(toneB, transform.position, transform.rotation);

                    // Slot 0 uses saveA; slots 1 and 2 below repeat the same steps with saveB and
                    // saveC.
                    if(save == 0)
                    {
                        loading = true;
                        load.SetActive(true);

                        if (Game.language == 1)
                        {
                            eng.SetActive(true);
                        }
                        else if (Game.language == 2)
                        {
                            spa.SetActive(true);
                        }

                        if(!file1)
                        {
                            Game.newGame = true;

                            Cutscene.started = false;
                            Game.saveA = true;
                            saveselect = false;
                            StartCoroutine("LoadALevel", 16);
                        }
                        else
                        {
                            Cutscene.started = true;
                            Game.saveA = true;
                            saveselect = false;
                            StartCoroutine("LoadALevel", 2);
                        }
                       
                    }

                    if (save == 1)
                    {
                        loading = true;
                        load.SetActive(true);

                        if (Game.language == 1)
                        {
                            eng.SetActive(true);
                        }
                        else if (Game.language == 2)
                        {
                            spa.SetActive(true);
                        }

                        if (!file2)
                        {
                            Game.newGame = true;

                            Cutscene.started = false;
                            Game.saveB = true;
                            saveselect = false;
                            StartCoroutine("LoadALevel", 16);
                        }
                        else
                        {
                            Cutscene.started = true;
                            Game.saveB = true;
                            saveselect = false;
                            StartCoroutine("LoadALevel", 2);
                        }
                        

                    }

                    if (save == 2)
                    {
                        loading = true;
                        load.SetActive(true);
                        if (Game.language == 1)
                        {
                            eng.SetActive(true);
                        }
                        else if (Game.language == 2)
                        {
                            spa.SetActive(true);
                        }

                        if (!file3)
                        {
                            Game.newGame = true;

                            Cutscene.started = false;
                            Game.saveC = true;
                            saveselect = false;
                            StartCoroutine("LoadALevel", 16);
                        }
                        else
                        {
                            Cutscene.started = true;
                            Game.saveC = true;
                            saveselect = false;
                            StartCoroutine("LoadALevel", 2);
                        }
                        

                    }
                }


                // Slot list: an empty slot opens the difficulty chooser, which the block above
                // handles on a later press. A slot with a file skips the difficulty step and loads
                // scene index 2 directly.
                if (saveselect)
                {
                    Instantiate(toneB, transform.position, transform.rotation);

                    if (save == 0)
                    {
                        if(!file1)
                        {
                            difficultyselect = true;
                        }
                        else
                        {
                            loading = true;
                            load.SetActive(true);

                            if (Game.language == 1)
                            {
                                eng.SetActive(true);
                            }
                            else if (Game.language == 2)
                            {
                                spa.SetActive(true);
                            }

                            Cutscene.started = true;
                            Game.saveA = true;
                            saveselect = false;
                            StartCoroutine("LoadALevel", 2);
                        }

                        

                    }

                    if (save == 1)
                    {
                        if(!file2)
                        {
                            difficultyselect = true;
                        }
                        else
                        {
                            loading = true;
                            load.SetActive(true);

                            if (Game.language == 1)
                            {
                                eng.SetActive(true);
                            }
                            else if (Game.language == 2)
                            {
                                spa.SetActive(true);
                            }

                            Cutscene.started = true;
                            Game.saveB = true;
                            saveselect = false;
                            StartCoroutine("LoadALevel", 2);
                        }
                        

                    }

                    if (save == 2)
                    {
                        if(!file3)
                        {
                            difficultyselect = true;
                        }
                        else
                        {
                            loading = true;
                            load.SetActive(true);

                            if (Game.language == 1)
                            {
                                eng.SetActive(true);
                            }
                            else if (Game.language == 2)
                            {
                                spa.SetActive(true);
                            }

                            Cutscene.started = true;
                            Game.saveC = true;
                            saveselect = false;
                            StartCoroutine("LoadALevel", 2);
                        }
                        

                    }
                }
                else if(!saveselect && !optionselect && !creditselect)
                {
                    // menu 0 opens the slot list and menu 1 opens the options list. Setting
                    // optionselect here lets the options block below run on the same press. option
                    // is reset to 0 on leaving the list, and option 0 has no X action, so only an
                    // extra toneB plays.
                    if(menu == 0)
                    {
                        Instantiate(toneB, transform.position, transform.rotation);

                        saveselect = true;
                    }
                    if(menu == 1)
                    {
                        Instantiate(toneB, transform.position, transform.rotation);

                        optionselect = true;
                    }
                }

                // X on an option repeats the left/right toggles for options 2 to 6, opens credits
                // for 7, and for 8 opens the quit prompt at slot2's position under slot2's parent.
                // Music and sfx ignore X.
                if(optionselect)
                {
                    Instantiate(toneB, transform.position, transform.rotation);

                    if (option == 2)
                    {
                        SaveOptions.shake = !SaveOptions.shake;
                    }
                    if (option == 3)
                    {
                        SaveOptions.blur = !SaveOptions.blur;
                    }

                    if (option == 4)
                    {
                        SaveOptions.blood = !SaveOptions.blood;
                    }

                    if (option == 5)
                    {
                        if (Game.language <= 1)
                        {
                            Game.language = 2;
                        }
                        else
                        {
                            Game.language = 1;
                        }
                    }
                    if (option == 6)
                    {
                        HerdHorde.horde = !HerdHorde.horde;
                    }

                    if(option == 7)
                    {
                        creditselect = true;

                    }

                    if (option == 8 && !sure)
                    {
                        suresave = Instantiate(quitsure, slot2.transform.position, slot2.transform.rotation) as GameObject;
                        suresave.transform.parent = slot2.transform.parent;

                        if (Players.p1Control == 0)
                        {
                            suresave.transform.name = "PC";
                        }
                        if (Players.p1Control == 1)
                        {
                            suresave.transform.name = "PS4";
                        }
                        if (Players.p1Control == 2)
                        {
                            suresave.transform.name = "XBOX";
                        }

                        // From here, sure blocks navigation until Circle or Start closes the
                        // prompt or Triangle quits.
                        sure = true;
                    }
                }
            }
        }

        // Back on Circle or Start, resolved in priority order: close an open prompt, leave the
        // slot list, or leave difficulty selection straight to the main menu with both flags
        // cleared. Next come leaving options with option reset, leaving credits back to the
        // options list, and finally returning from the main menu to the language picker.
        if (ReInput.players.Players[0].GetButtonDown("Circle") || ReInput.players.Players[0].GetButtonDown("Start"))
        {
            if (sure)
            {
                // A Unity object converts to false when it is missing or destroyed, so Destroy is
                // skipped when there is no prompt instance.
                if (suresave)
                {
                    Destroy(suresave);
                }
                sure = false;

                Instantiate(toneA, transform.position, transform.rotation);
            }
            else if (saveselect && !difficultyselect)
           {
               
                saveselect = false;


                Instantiate(toneA, transform.position, transform.rotation);
            }
            else
            {
                if(difficultyselect)
                {
                    saveselect = false;
                    difficultyselect = false;

                    Instantiate(toneA, transform.position, transform.rotation);
                }

                else if(optionselect && !creditselect)
                {
                    optionselect = false;
                    option = 0;

                    Instantiate(toneA, transform.position, transform.rotation);
                }
                else if(creditselect)
                {
                    creditselect = false;

                    Instantiate(toneA, transform.position, transform.rotation);
                }
                else if(langselected && !optionselect && !creditselect)
                {
                    langselected = false;
                    Instantiate(toneA, transform.position, transform.rotation);
                }
            }   
            
        }



        // Square in the slot list opens a delete prompt for the selected slot, only when that slot
        // holds a file and no prompt is already open. The prompt is parented to the slot's
        // transform.
        if (ReInput.players.Players[0].GetButtonDown("Square") && saveselect)
        {
            if (save == 0 && file1 && !sure)
            {
                Instantiate(toneA, transform.position, transform.rotation);
                suresave = Instantiate(areyousure, slot1.transform.position, slot1.transform.rotation) as GameObject;
                suresave.transform.parent = slot1.transform;

                if (Players.p1Control == 0)
                {
                    suresave.transform.name = "PC";
                }
                if (Players.p1Control == 1)
                {
                    suresave.transform.name = "PS4";
                }
                if (Players.p1Control == 2)
                {
                    suresave.transform.name = "XBOX";
                }

                sure = true;
            }

            if (save == 1 && file2 && !sure)
            {
                Instantiate(toneA, transform.position, transform.rotation);
                suresave = Instantiate(areyousure, slot2.transform.position, slot2.transform.rotation) as GameObject;
                suresave.transform.parent = slot2.transform;
                if (Players.p1Control == 0)
                {
                    suresave.transform.name = "PC";
                }
                if (Players.p1Control == 1)
                {
                    suresave.transform.name = "PS4";
                }
                if (Players.p1Control == 2)
                {
                    suresave.transform.name = "XBOX";
                }
                sure = true;
            }

            if (save == 2 && file3 && !sure)
            {
                Instantiate(toneA, transform.position, transform.rotation);
                suresave = Instantiate(areyousure, slot3.transform.position, slot3.transform.rotation) as GameObject;
                suresave.transform.parent = slot3.transform;
                if (Players.p1Control == 0)
                {
                    suresave.transform.name = "PC";
                }
                if (Players.p1Control == 1)
                {
                    suresave.transform.name = "PS4";
                }
                if (Players.p1Control == 2)
                {
                    suresave.transform.name = "XBOX";
                }
                sure = true;
            }
        }

        // Triangle with the delete prompt open removes both files for the slot: the Slot_ file
        // read by LoadSlots and the matching Save file. It then clears the file flag, so SaveMenu
        // shows the empty content, and closes the prompt.
        if (ReInput.players.Players[0].GetButtonDown("Triangle") && saveselect)
        {
            if (save == 0 && file1 && sure)
            {
                Instantiate(toneA, transform.position, transform.rotation);

                // File.Delete does not throw when the file is absent, so a slot with only one of
                // the two files is still cleared.
                File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_Slot_A.sav");
                File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_SaveA.sav");

                file1 = false;

                if (suresave)
                {
                    Destroy(suresave);
                }
                sure = false;

                Instantiate(toneB, transform.position, transform.rotation);
            }

            if (save == 1 && file2 && sure)
            {
                Instantiate(toneA, transform.position, transform.rotation);

                File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_Slot_B.sav");
                File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_SaveB.sav");

                file2 = false;     
                
                if (suresave)
                {
                    Destroy(suresave);
                }
                sure = false;
            }

            if (save == 2 && file3 && sure)
            {
                Instantiate(toneA, transform.position, transform.rotation);

                File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_Slot_C.sav");
                File.Delete(Application.persistentDataPath + "/Saved Games/DBMB_SaveC.sav");

                file3 = false;

                if (suresave)
                {
                    Destroy(suresave);
                }
                sure = false;
            }
        }
        
    }

    /// <summary>
    /// For each of the three slot files under persistentDataPath/Saved Games that exists,
    /// deserializes a SaveData with BinaryFormatter and copies its fields into the A, B or C group.
    /// The file flag is set only after Deserialize returns, so a file that fails is logged and the
    /// slot is treated as empty, leading to a new game if chosen. Missing files leave the flag
    /// false and the group at its defaults.
    /// </summary>
    void LoadSlots()
    {
        //load all slots
        if (File.Exists(Application.persistentDataPath + "/Saved Games/DBMB_Slot_A.sav"))
        {
            BinaryFormatter slotA = new BinaryFormatter();
            FileStream saveFileA = File.Open(Application.persistentDataPath + "/Saved Games/DBMB_Slot_A.sav", FileMode.Open);
            try
            {

                // The cast succeeds only if the stored root object is SaveData; an
                // InvalidCastException goes to the catch like any other read error.
                SaveData load = (SaveData)slotA.Deserialize(saveFileA);
                saveFileA.Close();

                file1 = true;

                Aresource = load.resource;
                Afood = load.food;
                Abones = load.bones;
                Atime = load.time;
                Aherd = load.herd;

                Asurvivor = load.survivor;
                Asheriff = load.sheriff;
                Afarmer = load.farmer;
                Acounselor = load.counselor;
                Adrunk = load.drunk;
                Ahousewife = load.housewife;
                Ajock = load.jock;
                Anurse = load.nurse;
                Agirlscout = load.girlscout;
                Agravedigger = load.gravedigger;
                Amountainman = load.mountainman;

                Agrimkey = load.grimkey;
                Acave = load.cave;
                Acrypt = load.crypt;
                Ahospital = load.hospital;

                Agas1 = load.gas1;
                Agas2 = load.gas2;
                Agas3 = load.gas3;
                Agas4 = load.gas4;

                Acar = load.car;
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                // finally closes the stream on every path. Close on an already closed FileStream
                // does nothing, so the earlier Close in the try has no further effect.
                saveFileA.Close();
            }
        }

        // Slot B follows the same steps as slot A, filling the B fields and file2.
        if (File.Exists(Application.persistentDataPath + "/Saved Games/DBMB_Slot_B.sav"))
        {
            BinaryFormatter slotB = new BinaryFormatter();
            FileStream saveFileB = File.Open(Application.persistentDataPath + "/Saved Games/DBMB_Slot_B.sav", FileMode.Open);
            try
            {

                SaveData load = (SaveData)slotB.Deserialize(saveFileB);
                saveFileB.Close();

                file2 = true;

                Bresource = load.resource;
                Bfood = load.food;
                Bbones = load.bones;
                Btime = load.time;
                Bherd = load.herd;

                Bsurvivor = load.survivor;
                Bsheriff = load.sheriff;
                Bfarmer = load.farmer;
                Bcounselor = load.counselor;
                Bdrunk = load.drunk;
                Bhousewife = load.housewife;
                Bjock = load.jock;
                Bnurse = load.nurse;
                Bgirlscout = load.girlscout;
                Bgravedigger = load.gravedigger;
                Bmountainman = load.mountainman;

                Bgrimkey = load.grimkey;
                Bcave = load.cave;
                Bcrypt = load.crypt;
                Bhospital = load.hospital;

                Bgas1 = load.gas1;
                Bgas2 = load.gas2;
                Bgas3 = load.gas3;
                Bgas4 = load.gas4;

                Bcar = load.car;
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                saveFileB.Close();
            }
        }


        // Slot C follows the same steps, filling the C fields and file3.
        if (File.Exists(Application.persistentDataPath + "/Saved Games/DBMB_Slot_C.sav"))
        {
            BinaryFormatter slotC = new BinaryFormatter();
            FileStream saveFileC = File.Open(Application.persistentDataPath + "/Saved Games/DBMB_Slot_C.sav", FileMode.Open);
            try
            {

                SaveData load = (SaveData)slotC.Deserialize(saveFileC);
                saveFileC.Close();

                file3 = true;

                Cresource = load.resource;
                Cfood = load.food;
                Cbones = load.bones;
                Ctime = load.time;
                Cherd = load.herd;

                Csurvivor = load.survivor;
                Csheriff = load.sheriff;
                Cfarmer = load.farmer;
                Ccounselor = load.counselor;
                Cdrunk = load.drunk;
                Chousewife = load.housewife;
                Cjock = load.jock;
                Cnurse = load.nurse;
                Cgirlscout = load.girlscout;
                Cgravedigger = load.gravedigger;
                Cmountainman = load.mountainman;

                Cgrimkey = load.grimkey;
                Ccave = load.cave;
                Ccrypt = load.crypt;
                Chospital = load.hospital;

                Cgas1 = load.gas1;
                Cgas2 = load.gas2;
                Cgas3 = load.gas3;
                Cgas4 = load.gas4;

                Ccar = load.car;
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                saveFileC.Close();
            }
        }


    }

}
