using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Title menu, intro, save slots, pause menu, game over: driven by player 1's input frames.
public class MenuTests
{
    static int Scene() { return SceneManager.GetActiveScene().buildIndex; }
    static string Text(string path) { return GameObject.Find(path).GetComponent<TextMesh>().text; }
    static bool Shown(string path) { return GameObject.Find(path) != null; }

    // The title as a fresh launch finds it: no language picked yet, the default difficulty.
    static void Title()
    {
        Play.Start(1);
    }

    [Fact]
    public void TitleNewGameInAnEmptySlotPicksDifficultyAndOpensTheIntro()
    {
        Title();
        Play.Frame("X", "key:space");                 // English, chosen on the keyboard
        Play.Frame();
        Assert.Equal(1, Game.language);
        Assert.True(Shown("TitleMenu/Start"));
        Assert.True(Shown("TitleMenu/Hud/PC"));
        Play.Press("X");                              // Start (a pad press from here on)
        Assert.True(Shown("TitleMenu/Hud/PS4/Button/ps4"));   // its hints show the pad's buttons
        Assert.Equal("SLOT A: NEW GAME", Text("TitleMenu/Slots/SlotA/Empty"));
        Play.Press("X");                              // slot A is empty: pick a difficulty
        Assert.True(Shown("TitleMenu/Slots/SlotA/Difficulty"));
        Play.Press("Circle");                         // back: to the menu, the language stays picked
        Assert.False(Shown("TitleMenu/Slots/SlotA/Difficulty"));
        Assert.True(Shown("TitleMenu/Start"));
        Play.Press("X"); Play.Press("X");
        Play.Press("Horizontal=1");
        Play.Press("Horizontal=1");
        Assert.Equal(100, GameObject.Find("TitleMenu/Slots/SlotA/Difficulty/Hardcore").GetComponent<TextMesh>().fontSize);
        Play.Press("X");
        Play.Frames(3);

        Assert.Equal(16, Scene());
        Assert.Equal(3, SaveOptions.difficulty);
        Assert.True(Game.saveA && Game.newGame && !Cutscene.started);
    }

    [Fact]
    public void IntroSkipsToTheOverworldOnlyWhileAButtonIsHeld()
    {
        Play.Start(16);
        Play.Frames(30, "p3:Square");
        Assert.True(Shown("Cinematic/Skip"));
        Play.Frame();                                 // letting go starts the hold over
        Assert.False(Shown("Cinematic/Skip"));
        Play.Frames(240, "X");
        Assert.Equal(16, Scene());
        Play.Frames(20, "X");                         // held 5 seconds: the cover slides in, then scene 2 loads
        Play.Frames(90);
        Assert.Equal(2, Scene());
        Assert.NotNull(GameObject.Find("/Players/Player1"));
    }

    [Fact]
    public void PauseMenuShowsStatsOpensItsBoxesAndQuitsToTheTitle()
    {
        Play.Start(2);
        Play.Press("X");                              // player 1 joins
        Home.resource = 12; HerdSystem.level = 3; Game.time = 3725; Gas.res1 = true;
        PauseScreen ps = GameObject.Find("Cameras/HUD CAM/HUD/PauseScreen").GetComponent<PauseScreen>();
        Assert.False(ps.herd.gameObject.activeInHierarchy || ps.resume.gameObject.activeInHierarchy);   // not on screen while playing

        Play.Press("Start");
        Assert.True(PauseScreen.paused && ps.pause.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(new[] { "3", "12", "1:02:05", "5.5" }, new[] { ps.herd.text, ps.resource.text, ps.time.text, ps.percent.text });
        Assert.True(ps.gas1.activeSelf);

        Play.Press("Vertical=-1");                    // Controls
        Play.Press("X");
        Assert.True(ps.contbox.activeSelf);
        Play.Press("Circle");
        Assert.False(ps.contbox.activeSelf);
        Play.Press("Vertical=-1"); Play.Press("Vertical=-1");
        Play.Press("X");                              // Options
        Assert.True(ps.optionsbox.activeSelf);
        for (int i = 0; i < 5; i++) Play.Press("Vertical=-1");
        Play.Press("Horizontal=1");                   // difficulty row: Normal -> Hard
        Assert.Equal(2, SaveOptions.difficulty);
        Play.Frame();
        Assert.Equal("Hard", Text("Cameras/HUD CAM/HUD/PauseScreen/OptionsBox/difficultyValue"));
        Play.Press("Circle"); Play.Press("Circle");   // out of options, then resume
        Play.Frame();
        Assert.False(PauseScreen.paused);
        Assert.Equal(1f, Time.timeScale);

        Play.Press("Start");
        Play.Press("Vertical=1");                     // wraps to Quit to Main Menu
        Play.Press("X");
        Assert.Contains(ps.GetComponentsInChildren<TextMesh>(), t => t.text.StartsWith("QUIT?") && t.gameObject.activeInHierarchy);
        Play.Press("Triangle");
        Play.Frame();
        Assert.Equal(0, Scene());
        Assert.Equal(0, Home.resource);
    }

    // From the title: a new game in slot A (Onslaught, no tutorial), through the intro to the overworld.
    static void NewGameInSlotA()
    {
        Title();
        Play.Press("X"); Play.Press("X"); Play.Press("X");
        for (int i = 0; i < 5; i++) Play.Press("Horizontal=1");
        Play.Press("X");
        Play.Frames(4);
        Play.Frames(260, "X");
        Play.Frames(90);
    }

    // Pause menu: Save, then Quit to Main Menu; the logo, then the title with the language kept.
    static void SaveAndQuitToTheTitle()
    {
        Play.Press("Start");
        Play.Press("Vertical=-1"); Play.Press("Vertical=-1");
        Play.Press("X");                              // Save
        Play.Frame();
        Assert.True(File.Exists(Play.DataPath + "/Saved Games/DBMB_SaveA.sav"));
        Assert.True(File.Exists(Play.DataPath + "/Saved Games/DBMB_Slot_A.sav"));
        Play.Press("Start");
        Play.Press("Vertical=1");                     // Quit to Main Menu
        Play.Press("X");
        Play.Press("Triangle");
        Play.Frames(101);                             // the logo fades in
        Play.Press("X");
        Play.Frames(101);
        Assert.Equal(1, Scene());
    }

    [Fact]
    public void PauseMenuSaveFillsTheSlotAndContinueRestoresIt()
    {
        NewGameInSlotA();
        Assert.Equal(2, Scene());
        Play.Press("X");                              // player 1 joins
        Home.resource = 42; HerdSystem.level = 3; Car.gas = 55;

        SaveAndQuitToTheTitle();
        Assert.Equal(0, Home.resource);

        Play.Press("X");                              // Start: slot A is full
        Assert.True(Shown("TitleMenu/Slots/SlotA/Saved"));
        Assert.False(Shown("TitleMenu/Slots/SlotA/Empty"));
        Play.Press("X");                              // continue
        Play.Frames(4);
        Assert.Equal(2, Scene());
        Assert.Equal(new object[] { 42, 3, 55f }, new object[] { Home.resource, HerdSystem.level, Car.gas });
    }

    [Fact]
    public void TitleLoadsTheOtherSlotsPastAnUnreadableOne()
    {
        NewGameInSlotA();
        Play.Press("X");
        SaveAndQuitToTheTitle();
        string saves = Play.DataPath + "/Saved Games/";
        File.Move(saves + "DBMB_Slot_A.sav", saves + "DBMB_Slot_B.sav");
        File.WriteAllText(saves + "DBMB_Slot_A.sav", "not a slot");
        SceneManager.LoadScene(1);
        Play.Frames(2);

        Play.Press("X");                              // Start
        Assert.True(Shown("TitleMenu/Slots/SlotA/Empty"));
        Assert.True(Shown("TitleMenu/Slots/SlotB/Saved"));
    }

    [Fact]
    public void AfterTheIntroAMarkerPicksItsRoom()
    {
        NewGameInSlotA();
        Play.Press("X");                              // player 1 joins
        Assert.False(MapChooser.loading);             // the intro's town markers went with the intro
        GameObject.Find("/Players/Player1").transform.position = GameObject.Find("/Marker").transform.position;
        Play.Frames(4);
        Assert.Equal(1, MapManager.currentMap);
    }

    [Fact]
    public void GameOverAboveHardEndsTheRunDeletesTheSlotAndRestartsAtTheIntro()
    {
        NewGameInSlotA();
        Play.Press("X");
        CharacterSelect.survivorDead = true;          // a fall before the first save: no slot files to delete yet
        Play.Frames(305);
        Assert.Equal(16, Scene());
        Play.Frames(260, "X"); Play.Frames(90);        // the new run's intro, skipped

        Play.Press("X");
        Play.Press("Start"); Play.Press("Vertical=-1"); Play.Press("Vertical=-1"); Play.Press("X");
        Play.Frame();
        Assert.True(File.Exists(Play.DataPath + "/Saved Games/DBMB_SaveA.sav"));
        Home.resource = 42;
        CharacterSelect.survivorDead = true;          // the only survivor fell (Onslaught keeps the dead)

        Play.Frames(155);                             // "destroyed" for 3 s, then the game-over title
        GameObject over = GameObject.Find("TheHerd/GameOver");
        Assert.NotNull(over);
        Assert.Equal("THE HERD WINS", over.GetComponent<EndGame>().winner.text);
        Assert.Equal(0, Home.resource);
        Play.Frames(150);

        Assert.Equal(16, Scene());
        Assert.False(File.Exists(Play.DataPath + "/Saved Games/DBMB_SaveA.sav"));
        Assert.False(File.Exists(Play.DataPath + "/Saved Games/DBMB_Slot_A.sav"));
        Assert.True(Game.newGame);
        Assert.Equal(1, HerdSystem.level);
    }

    [Fact]
    public void TitleDeletesAFullSlotOnlyAfterTheQuestion()
    {
        NewGameInSlotA();
        Play.Press("X");
        SaveAndQuitToTheTitle();
        Play.Press("X");                              // Start
        Play.Press("Square");
        Assert.True(Shown("TitleMenu/Slots/SlotA/PS4"));   // "delete save?" under slot A
        Assert.Equal("ARE YOU SURE YOU WANT TO DELETE", Text("TitleMenu/Slots/SlotA/PS4/Text"));
        Play.Press("Circle");                         // no
        Assert.True(File.Exists(Play.DataPath + "/Saved Games/DBMB_SaveA.sav"));
        Play.Press("Square");
        Play.Press("Triangle");                       // yes
        Play.Frame();
        Assert.False(File.Exists(Play.DataPath + "/Saved Games/DBMB_SaveA.sav"));
        Assert.False(File.Exists(Play.DataPath + "/Saved Games/DBMB_Slot_A.sav"));
        Assert.True(Shown("TitleMenu/Slots/SlotA/Empty"));
        Assert.False(Shown("TitleMenu/Slots/SlotA/PS4"));
    }

    [Fact]
    public void TitleOptionsRowsChangeTheSettingsAndQuitAsksFirst()
    {
        Title();
        SaveOptions.music = 7; SaveOptions.shake = true; HerdHorde.horde = false;
        Play.Press("X");
        Play.Press("Vertical=-1");                    // Options
        Play.Press("X");
        Assert.True(Shown("TitleMenu/OptionBox"));
        Play.Press("Horizontal=1");                   // music 7 -> 8
        Assert.Equal("--------|-", Text("TitleMenu/OptionBox/musicValue"));
        Play.Press("Vertical=-1"); Play.Press("Vertical=-1");
        Play.Press("X");                              // camera shake
        Assert.False(SaveOptions.shake);
        for (int i = 0; i < 3; i++) Play.Press("Vertical=-1");
        Play.Press("Horizontal=-1");                  // language -> Spanish
        Assert.Equal(2, Game.language);
        Assert.Equal("Idioma:", Text("TitleMenu/OptionBox/languageTitle"));
        Assert.True(Shown("TitleMenu/Opciones") && !Shown("TitleMenu/Options"));
        Play.Press("Vertical=-1");
        Play.Press("X");                              // herd / horde
        Assert.True(HerdHorde.horde);
        Assert.True(Shown("TitleMenu/Titulo/Horde") && !Shown("TitleMenu/Titulo/Herd"));   // the logo follows
        Play.Press("Vertical=-1");
        Play.Press("X");                              // credits
        Assert.True(Shown("TitleMenu/CreditBox"));
        Play.Press("Circle");
        Assert.False(Shown("TitleMenu/CreditBox"));
        Play.Press("Vertical=-1");
        Assert.Equal("SALIR DE JUEGO", Text("TitleMenu/OptionBox/Quit"));
        Play.Press("X");                              // quit asks first; Triangle confirms
        Assert.False(Engine.quit);
        Assert.Equal("ESTAS SEGURO SALIR", Text("TitleMenu/Slots/PS4/Text"));
        Play.Press("Triangle");
        Assert.True(Engine.quit);
    }
}
