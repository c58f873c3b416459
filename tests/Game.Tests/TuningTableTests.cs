using UnityEngine;
using Xunit;


public class TuningTableTests
{
    [Fact]
    public void TableLoadsIdsAndValuesIncludingQuotedCells()
    {
        Engine.Reset();
        var go = new GameObject("Table");
        go.SetActive(false);
        var table = go.AddComponent<CSVTable>();
        table.file = new TextAsset("id,value\r\nZombie_Speed,\"1,5\"\r\nSay,\"he said \"\"run\"\"\"\r\n");
        go.SetActive(true);

        Assert.True(table.IsLoaded());
        Assert.Equal(2, table.NumRows());
        Assert.Equal("1,5", table.Find_id("Zombie_Speed").value);
        Assert.Equal("he said \"run\"", table.Find_id("Say").value);
    }
}
