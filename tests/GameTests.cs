/*
 * Drives the game with text commands and checks the scene and the printed output: player one's
 * thrusters and turning, player two's keys, laser firing and range, each enemy kind's hits and
 * points, lives running out, and the spawner's wave timeline. Each test starts at the menu through
 * PlayTest's constructor and clicks start. It then places enemies or lasers by instantiating
 * prefabs read from the game's components, and counts the live copies by their "(Clone)" names.
 */
using UnityEngine;
using Xunit;

public class GameTests : PlayTest
{
    /// <summary>
    /// Reads the prefab held in the spawner's public field named by kind, on Main Camera, and
    /// instantiates it unrotated at (x, y, 0); Engine.Clone appends (Clone) to the prefab's name,
    /// which is what the tests count. A kind with no such public field makes GetField return null
    /// and the call throw.
    /// </summary>
    static GameObject Spawn(string kind, float x, float y)
    {
        GameObject enemy = (GameObject)typeof(spawner).GetField(kind).GetValue(GameObject.Find("Main Camera").GetComponent<spawner>());
        return Object.Instantiate(enemy, new Vector3(x, y, 0), Quaternion.identity);
    }

    [Fact]
    public void ArrowsTurnPlayerOneWithThrustersAndItSlowsOnceReleased()
    {
        Play("click start", "hold Right 0.5");
        GameObject player = GameObject.Find("player1");
        PlayerMovement movement = player.GetComponent<PlayerMovement>();
        Assert.True(player.transform.position.y < 0);
        Assert.Equal(25, movement.particleLauncher.emission.rateOverTime);
        Assert.Equal(-90, movement.particleLauncher.shape.rotation.y);
        // The AudioSource stub prints only when the state changes, so EndsWith checks that
        // starting the thruster sound was the last line printed.
        Assert.EndsWith("[player1] sound playing\n", Shown);
        float speed = movement.rotationSpeed;
        Play("wait 0.2");
        // InRange takes low then high, so this holds only if the speed caught while turning right
        // is negative: with -100 the range is -50 to -1, so after 0.2 seconds released the turn
        // must have slowed to at most half without stopping or reversing.
        Assert.InRange(movement.rotationSpeed, speed * 0.5f, speed * 0.01f);
        Assert.Equal(0, movement.particleLauncher.emission.rateOverTime);
        Assert.EndsWith("[player1] sound paused\n", Shown);
        Play("hold Left 1");
        Assert.True(movement.rotationSpeed > 0);
        Assert.Equal(90, movement.particleLauncher.shape.rotation.y);
    }

    [Fact]
    public void PlayerTwoTurnsWithDAndAAndFiresWithH()
    {
        Play("click twoplayer", "click start", "hold D 0.5");
        GameObject player = GameObject.Find("player2");
        Assert.True(player.transform.position.y > 0);
        Assert.Contains("[player2] sound playing", Shown);
        Play("hold A 1");
        Assert.True(player.GetComponent<RotateAroundPoint2>().rotationSpeed > 0);
        Play("hold H 0.2");
        Assert.Equal(1, Count("laser(Clone)"));
    }

    [Fact]
    public void SpaceFiresLasersAtTheCooldownRateThatFlyOutAndGoPastTheEdge()
    {
        Play("click start", "wait 0.5", "hold Space 1");
        Assert.Equal(4, Count("laser(Clone)"));
        foreach (GameObject laser in Engine.Live().FindAll(o => o.name == "laser(Clone)"))
        {
            Assert.True(laser.transform.position.x > 1.5f);
            Assert.Equal(0, laser.transform.position.y, 3);
        }
        //A laser fired from the top of the orbit flies straight up and goes past the top edge
        Object.Instantiate(GameObject.Find("player1").GetComponent<FireLaser>().myPrefab, new Vector3(0, 1.5f, 0), Quaternion.identity);
        Play("wait 2");
        Assert.Equal(0, Count("laser(Clone)"));
    }

    [Fact]
    public void LaserFromPlayerOneKillsAnEnemyForPointsWithAnEffectAndAShake()
    {
        Play("click start");
        Transform camera = GameObject.Find("Main Camera").transform;
        Spawn("enemy1", 6, 0);
        // Holds Space in 0.02-second steps, at most 500 times, until the enemy is gone; the shake
        // must be under way at once and over within the next 1.1 seconds.
        WaitUntil(() => Count("enemy1(Clone)") == 0, "hold Space 0.02");
        Assert.NotEqual(0, camera.position.x);
        Assert.Equal(1, Count("explosion(Clone)"));
        Assert.Contains("[Score] Score: 10", Shown);
        Play("wait 1.1");
        Assert.Equal(0, Count("explosion(Clone)"));
        Assert.Equal(0, camera.position.x);
        Assert.Equal(-10, camera.position.z);
    }

    [Theory]
    [InlineData("enemy1", 1, 10)]
    [InlineData("enemy2", 1, 25)]
    [InlineData("enemy3", 1, 25)]
    [InlineData("enemy4", 3, 50)]
    public void EachEnemyKindTakesItsHitsForItsPointsAndTakesALifeAtTheEarth(string kind, int hits, int points)
    {
        Play("click start", "wait 0.1");
        Points score = GameObject.Find("Main Camera").GetComponent<Points>();
        GameObject laser = GameObject.Find("player1").GetComponent<FireLaser>().myPrefab;
        GameObject enemy = Spawn(kind, 4, 0);
        Play("wait 0.1");
        int lasers = 0;
        // Each laser is placed on the enemy, so it must be used up within one short wait, and the
        // score stays 0 until the hits-th laser: for enemy4, with 3 hits, it reads 0, 0, then 50.
        // The cap of 10 ends the loop if the enemy never dies, and the count check below then
        // fails.
        while (Count(kind + "(Clone)") > 0 && lasers < 10)
        {
            Object.Instantiate(laser, enemy.transform.position, Quaternion.identity);
            lasers++;
            Play("wait 0.02");
            Assert.Equal(0, Count("laser(Clone)"));
            Assert.Equal(lasers < hits ? 0 : points, score.getPoints());
        }
        Assert.Equal(hits, lasers);

        Spawn(kind, 2, 0);
        WaitUntil(() => Count(kind + "(Clone)") == 0);
        Assert.Equal(1, Count("impact(Clone)"));
        Assert.Equal(2, GameObject.Find("earth-like").GetComponent<Lives>().lives);
        Play("wait 0.02");
        Assert.Contains("[Lives] Lives: 2", Shown);
    }

    [Fact]
    public void Enemy3PlacedOnTheRightBySetLocationFliesInToTheEarth()
    {
        Play("click start");
        Spawn("enemy3", 3, 0).GetComponent<Enemy3Script>().setLocation(3, 0);
        WaitUntil(() => Count("enemy3(Clone)") == 0);
        Assert.Equal(2, GameObject.Find("earth-like").GetComponent<Lives>().lives);
    }

    [Fact]
    public void ScoreAndLivesShowAndTheLastLifeEndsTheGame()
    {
        Play("click start");
        Spawn("enemy1", 3, 0);
        Spawn("enemy1", 0, 3);
        Spawn("enemy1", -3, -3);
        // No enemy is shot, so the score stays 0 while the printed lives fall to 1 and then 0, and
        // the last loss loads the Highscore scene.
        Play("wait 3");
        Assert.Contains("[Score] Score: 0", Shown);
        Assert.Contains("[Lives] Lives: 1", Shown);
        Assert.Contains("[Lives] Lives: 0", Shown);
        Assert.Contains("== Highscore ==", Shown);
        Assert.NotNull(GameObject.Find("Main Camera").GetComponent<ScoreManager>());
    }

    [Fact]
    public void SpawnerSendsEachWaveOnItsTimelineAndEndsTheGameAt150Seconds()
    {
        Play("click start");
        // A thousand lives keep enemies that reach the earth from ending the game early; after the
        // start click the waits add up to 1.1, 10.6, 30.6, 35.6, 85.6, 90.6 and 98.6 seconds, and
        // the last 52 bring the total to 150.6, just past the end.
        GameObject.Find("earth-like").GetComponent<Lives>().lives = 1000;
        Play("wait 1.1");
        Assert.EndsWith("[Level] Level: 1\n", Shown);
        Play("wait 9.5");
        Assert.Equal(2, Count("enemy1(Clone)"));
        Play("wait 20");
        Assert.Contains("[Level] Level: 2", Shown);
        Play("wait 5");
        Assert.Equal(1, Count("enemy2(Clone)"));
        Play("wait 50");
        Assert.Contains("[Level] Level: 3", Shown);
        Play("wait 5");
        Assert.Equal(1, Count("enemy3(Clone)"));
        Play("wait 8");
        Assert.Equal(1, Count("enemy4(Clone)"));
        Assert.DoesNotContain("== Highscore ==", Shown);
        Play("wait 52");
        Assert.Contains("== Highscore ==", Shown);
    }
}
