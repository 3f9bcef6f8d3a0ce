/*
 * Ends a game at a chosen score by setting the points and calling the spawner's gameOver, then
 * types a name and submits it. The tests check the rows the highscore screen lists, that scores
 * outlast a restart, and that back returns to the menu with the score reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HighscoreTests : PlayTest
{
    //Plays a game that ends with this score
    static void EndGameWith(int points)
    {
        Play("click start");
        GameObject camera = GameObject.Find("Main Camera");
        camera.GetComponent<Points>().setPoints(points);
        camera.GetComponent<spawner>().gameOver();
        Play("wait 0.1");
    }

    /// <summary>
    /// Reads one cell's text from every live object with a RowUI, in the order Engine.Live lists
    /// them.
    /// </summary>
    static string[] Column(System.Func<RowUI, UnityEngine.UI.Text> cell)
    {
        return Engine.Live().Select(o => o.GetComponent<RowUI>()).Where(r => r != null).Select(r => cell(r).text).ToArray();
    }

    [Fact]
    public void SubmittingANameClearsTheFormAndListsEveryScoreBestFirst()
    {
        PlayerPrefs.SetString("scores", "{\"scores\":[{\"name\":\"Cy\",\"score\":5},{\"name\":\"Bob\",\"score\":50}]}");
        EndGameWith(30);
        Assert.Contains("[Score] Score: 30", Shown);
        Play("type Ann", "click submit");
        foreach (string gone in new[] { "submit", "name field", "label", "background" })
        {
            Assert.Null(GameObject.Find(gone));
        }
        Assert.Equal(new[] { "1", "2", "3" }, Column(r => r.rank));
        Assert.Equal(new[] { "Bob", "Ann", "Cy" }, Column(r => r.name));
        Assert.Equal(new[] { "50", "30", "5" }, Column(r => r.score));
    }

    [Fact]
    public void ScoresAreSavedWhenTheGameClosesAndListedByTheNextRun()
    {
        EndGameWith(20);
        Play("type Ann", "click submit");
        // Unloading and starting again stands for a new run; PLAYERPREFS_FILE, set once in the
        // PlayTest constructor, still names the same file, so Ann's 20 must be read back and rank
        // below Dee's 40.
        Engine.Unload();
        Program.Start();
        EndGameWith(40);
        Play("type Dee", "click submit");
        Assert.Equal(new[] { "Dee", "Ann" }, Column(r => r.name));
    }

    [Fact]
    public void BackResetsTheScoreAndReturnsToTheMenu()
    {
        EndGameWith(30);
        Play("click back");
        Assert.NotNull(GameObject.Find("Main Camera").GetComponent<TutorialPopup>());
        Assert.Equal(0, GameObject.Find("Main Camera").GetComponent<Points>().getPoints());
    }
}
