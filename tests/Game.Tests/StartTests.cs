/*
 * Boots scene 0, presses X partway through the splash, then checks that build index 1 loaded with
 * its English title entry.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashSkipsToTitleOnAButton()
    {
        Play.Start(0);
        Play.Frames(110);
        Play.Press("X");
        Play.Frames(110);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(GameObject.Find("TitleMenu/English"));
    }
}
