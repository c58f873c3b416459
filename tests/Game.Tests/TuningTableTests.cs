using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TuningTableTests
{
    // A new game's home reads its stock, food and level from 001_part/data/Home.csv as the host hands it in
    [Fact]
    public void NewGameHomeReadsItsStartFromTheTable()
    {
        Play.Start(0);
        Game.newGame = true;                                 // a new game picked on the title
        Home.resource = 120; Home.food = 30; Home.level = 2; // whatever the statics held before
        SceneManager.LoadScene(2);
        Play.Frames(2);

        CSVTable table = GameObject.Find("/Home").GetComponent<CSVTable>();
        Assert.True(table.IsLoaded());
        Assert.Equal(3, table.NumRows());
        Assert.Equal(int.Parse(table.Find_id("Home_Resource").value), Home.resource);
        Assert.Equal(int.Parse(table.Find_id("Home_Food").value), Home.food);
        Assert.Equal(int.Parse(table.Find_id("Home_Level").value), Home.level);
        Assert.Equal(1, Home.level);
        Assert.Equal(3f, Home.healthMax);                    // level 1: three hearts
    }
}
