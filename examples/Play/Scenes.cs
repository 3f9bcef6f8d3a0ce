// The game's three scenes, built in code with the objects and settings that the Unity scene files would hold.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Engine.Load after the previous scene was unloaded, and makes all of its
/// objects anew.
/// </summary>
public static class Scenes
{
    //The current scene's buttons, each a live object of that name
    public static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>();

    /// <summary>
    /// Must run before the first Engine.Load; these keys are the names Load and
    /// SceneManager.LoadScene look up, and a name missing here throws when loaded.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["MainMenu"] = MainMenu;
        Engine.scenes["InGameScene"] = InGameScene;
        Engine.scenes["Highscore"] = Highscore;
    }

    static void MainMenu()
    {
        // Unload removed the old objects but not these entries, so without the clear an old action
        // would stay registered.
        buttons.Clear();
        GameObject camera = new GameObject("Main Camera");
        TutorialPopup popup = camera.AddComponent<TutorialPopup>();
        popup.tutorialImage = new GameObject("Tutorial").AddComponent<RawImage>();
        // A script wakes inside AddComponent when its object is active, so a component it may
        // fetch in Awake has to be added first; fields set after AddComponent, such as score
        // below, are seen from Start on but not in Awake.
        camera.AddComponent<AudioSource>();
        camera.AddComponent<MainMenuMusic>();
        Points points = camera.AddComponent<Points>();
        points.score = Label("Score");
        // These names are the words the click command takes, and each action is bound to this
        // scene's popup or points instance.
        Button("tutorial", popup.onButtonPress);
        Button("start", popup.startGame);
        Button("quit", popup.quitGame);
        Button("twoplayer", points.twoPlayerTick);
    }

    static void InGameScene()
    {
        buttons.Clear();
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Points>().score = Label("Score");
        spawner spawner = camera.AddComponent<spawner>();
        spawner.levels = Label("Level");
        camera.AddComponent<CameraShake>();

        GameObject earth = new GameObject("earth-like");
        earth.AddComponent<CircleCollider2D>().radius = 1f;
        earth.AddComponent<Rotate>().rotationSpeed = 10f;
        Lives lives = earth.AddComponent<Lives>();
        lives.livesText = Label("Lives");

        // Templates stay out of the scene until Instantiate copies them; a copy's fields that
        // pointed at the template's own objects are redirected to the copy's.
        GameObject laser = Prefab("laser", 0.1f);
        // The tag goes with every clone.
        laser.tag = "Laser";
        laser.AddComponent<LaserMove>().speed = 0.1f;

        //Effects that go after their lifetime
        GameObject death = Engine.Prefab("explosion");
        death.AddComponent<StopParticles>().lifetime = 1f;
        GameObject impact = Engine.Prefab("impact");
        impact.AddComponent<StopParticles>().lifetime = 1f;

        // All four enemy templates share the same two effect templates.
        EnemyScript enemy1 = Prefab("enemy1", 0.3f).AddComponent<EnemyScript>();
        enemy1.speed = 0.05f;
        enemy1.enemyDeathEffect = death;
        enemy1.enemyHitEarthEffect = impact;
        spawner.enemy1 = enemy1.gameObject;
        Enemy2Script enemy2 = Prefab("enemy2", 0.3f).AddComponent<Enemy2Script>();
        enemy2.circleSpeed = 1f;
        enemy2.circleDecSpeed = 0.01f;
        enemy2.enemyDeathEffect = death;
        enemy2.enemyHitEarthEffect = impact;
        spawner.enemy2 = enemy2.gameObject;
        Enemy3Script enemy3 = Prefab("enemy3", 0.3f).AddComponent<Enemy3Script>();
        enemy3.amp = 1f;
        enemy3.insCof = 2f;
        enemy3.speed = 2f;
        enemy3.enemyDeathEffect = death;
        enemy3.enemyHitEarthEffect = impact;
        spawner.enemy3 = enemy3.gameObject;
        Enemy4Script enemy4 = Prefab("enemy4", 0.4f).AddComponent<Enemy4Script>();
        enemy4.speed = 0.03f;
        enemy4.enemyDeathEffect = death;
        enemy4.enemyHitEarthEffect = impact;
        spawner.enemy4 = enemy4.gameObject;

        GameObject player1 = Ship("player1", 1.5f);
        PlayerMovement movement = player1.AddComponent<PlayerMovement>();
        movement.pivotObject = earth;
        movement.particleLauncher = player1.GetComponent<ParticleSystem>();
        FireLaser fire = player1.AddComponent<FireLaser>();
        fire.myPrefab = laser;
        fire.cooldown = 0.25f;

        //Player two waits until two-player mode turns it on
        GameObject player2 = Ship("player2", -1.5f);
        // Turned off before its scripts are added, so they don't wake now and Live and Find skip
        // it; they wake when SetActive(true) is called, which would not hold had they been added
        // first.
        player2.SetActive(false);
        RotateAroundPoint2 movement2 = player2.AddComponent<RotateAroundPoint2>();
        movement2.pivotObject = earth;
        movement2.particleLauncher = player2.GetComponent<ParticleSystem>();
        FireLaser2 fire2 = player2.AddComponent<FireLaser2>();
        fire2.myPrefab = laser;
        fire2.cooldown = 0.25f;
        lives.secondPlayer = player2;
    }

    static void Highscore()
    {
        buttons.Clear();
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Points>().score = Label("Score");
        ScoreManager manager = camera.AddComponent<ScoreManager>();
        ScoreUI table = camera.AddComponent<ScoreUI>();
        table.scoreManager = manager;
        // The three labels are children of this template, so they are not live either, and copying
        // RowUI copies the row with its labels and points its fields at the copied labels.
        GameObject row = Engine.Prefab("row");
        table.RowUI = row.AddComponent<RowUI>();
        table.RowUI.rank = Label("rank", row);
        table.RowUI.name = Label("name", row);
        table.RowUI.score = Label("score", row);

        PutInScore put = camera.AddComponent<PutInScore>();
        put.button1 = Button("submit", put.delete);
        // The type command writes into this field, the only InputField this builder makes.
        put.textInput = new GameObject("name field").AddComponent<InputField>();
        Text label = Label("label");
        label.text = "Enter your name";
        put.text = label.gameObject;
        put.background = new GameObject("background");
        put.sM = manager;
        put.sI = table;
        Button("back", PutInScore.doNow);
    }

    /// <summary>
    /// Without a parent the label is a top-level object; under a template it is not live, as
    /// activeInHierarchy checks every parent.
    /// </summary>
    static Text Label(string name, GameObject parent = null)
    {
        GameObject obj = new GameObject(name);
        obj.transform.parent = parent?.transform;
        return obj.AddComponent<Text>();
    }

    /// <summary>
    /// Registers the action and makes a plain object of the same name for the Find check of click;
    /// a repeated name replaces the earlier action.
    /// </summary>
    static GameObject Button(string name, Action press)
    {
        buttons[name] = press;
        return new GameObject(name);
    }

    /// <summary>
    /// The collider is copied into every clone, so each spawned copy collides with this radius.
    /// </summary>
    static GameObject Prefab(string name, float radius)
    {
        GameObject prefab = Engine.Prefab(name);
        prefab.AddComponent<CircleCollider2D>().radius = radius;
        return prefab;
    }

    /// <summary>
    /// The sound and particle components are added here, ahead of the movement scripts the caller
    /// adds and looks up.
    /// </summary>
    static GameObject Ship(string name, float x)
    {
        GameObject ship = new GameObject(name);
        ship.transform.position = new Vector3(x, 0, 0);
        ship.AddComponent<AudioSource>();
        ship.AddComponent<ParticleSystem>();
        return ship;
    }
}
