// The game's scenes, built from src/'s classes as the Unity editor's scenes would set them up; no
// scene files and no art.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of each scene when Engine opens it by name. Register has to run before
/// Engine.Open, which looks up the builder in its table.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene("Menu", Menu);
        // There are seven level scenes, Level00 to Level06, one for each car index of the menu.
        for (int n = 0; n < 7; n++)
        {
            // The for variable n is shared by every lambda, so without this copy each level would
            // be built with car == 7.
            int car = n;
            Engine.AddScene("Level0" + car, () => Level(car));
        }
    }

    /// <summary>
    /// The new object joins Engine's objects of the scene being built; with no parent it stays
    /// top-level, because parent?.transform gives null.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        var obj = new GameObject(name);
        obj.transform.parent = parent?.transform;
        return obj.AddComponent<T>();
    }

    /// <summary>
    /// The Button stores the action, and Program's click command invokes it directly.
    /// </summary>
    static Button Button(string name, Action onClick, GameObject parent = null)
    {
        var button = Add<Button>(name, parent);
        button.onClick = onClick;
        return button;
    }

    static void Menu()
    {
        Add<TimeTime>("TimeTime").timeSpeed = 1;
        Add<AdScript>("AdScript");
        var carousel = Add<CarCreationScript>("CarsContainer");
        var carMat = new Material("CarMat");
        // The array order sets each car's index, 0 to 6, as CarCreationScript steps NextCar; every
        // car and the ladder share the one carMat.
        carousel.Cars = new[] { "Car", "PoliceCar", "Taxi", "Truck", "ambulance", "vwvan", "firetruck" }.Select(name =>
        {
            var car = Add<MeshRenderer>(name, carousel.gameObject);
            car.material = carMat;
            car.gameObject.AddComponent<CarRot>().ay = 1;
            return car.gameObject;
        }).ToArray();
        // The ladder is a child of the firetruck, index 6, so activeInHierarchy shows and hides it
        // with that car.
        var ladder = Add<MeshRenderer>("ladder", carousel.Cars[6]);
        ladder.material = carMat;

        var menu = Add<MainMenu>("MainMenu");
        menu.Locked = Add<AudioSource>("Locked");
        menu.carcontainer = carousel.gameObject;

        var score = Add<MainMenuScore>("MainMenuScore");
        score.hiScoreText = Add<Text>("hiScoreText");
        score.LockedTxt = Add<Text>("LockedTxt");
        score.CarMat = carMat;
        score.BlackMat = new Material("BlackMat");
        // MainMenuScore gets the same objects by index, from 1 PoliceCar to 6 firetruck; index 0,
        // Car, is not passed.
        score.PoliceCar = carousel.Cars[1];
        score.Taxi = carousel.Cars[2];
        score.Truck = carousel.Cars[3];
        score.ambulance = carousel.Cars[4];
        score.vwvan = carousel.Cars[5];
        score.firetruck = carousel.Cars[6];
        score.ladder = ladder.gameObject;
        score.carcontainer = carousel.gameObject;

        var best = Add<HSoCars>("HSoCars");
        best.Level00_HS_txt = Add<Text>("Level00_HS");
        best.Level01_HS_txt = Add<Text>("Level01_HS");
        best.Level02_HS_txt = Add<Text>("Level02_HS");
        best.Level03_HS_txt = Add<Text>("Level03_HS");
        best.Level04_HS_txt = Add<Text>("Level04_HS");
        best.Level05_HS_txt = Add<Text>("Level05_HS");
        best.Level06_HS_txt = Add<Text>("Level06_HS");

        Button("Next", carousel.Next);
        Button("Previous", carousel.Previous);
        score.PlayButton = Button("Play", menu.PlayGame);
    }

    static void Level(int car)
    {
        Add<FlipGravity>("FlipGravity");
        Add<CarFlip>("car");
        // Add returns the Tap component, so the "tint" object is set on that component's field.
        Add<Tap>("Tap").tint = new GameObject("tint");
        Add<SpinFinger>("finger");

        var spawn = Add<ObstacleSpawn>("ObstacleSpawn");
        // The Collider is added to the prefab before any spawn, because Instantiate copies every
        // non-Transform component; hit then finds it on "enemy(Clone)".
        spawn.Enemies = new[] { Prefab("enemy", 30) };
        spawn.Enemies[0].AddComponent<Collider>();
        spawn.roadLine = Prefab("line", 20);
        spawn.BottomWall = Prefab("wall", 20);
        // The two walls are separate prefabs with the same name, so both spawn as "wall(Clone)"
        // and Show counts them together.
        spawn.TopWall = Prefab("wall", 20);
        spawn.BottomWall.AddComponent<DestrWall>();
        spawn.TopWall.AddComponent<DestrWall>();
        // Every point sits at x = 60, at heights 0, 2, 4, 6 and 8.
        spawn.SpawnPoint = new[] { Point("lane1", 2), Point("lane2", 6) };
        spawn.SpawnPointRot = Point("SpawnPointRot", 4);
        spawn.SpawnPoint1 = Point("SpawnPoint1", 0);
        spawn.SpawnPoint2 = Point("SpawnPoint2", 8);
        spawn.Timer = 2;

        var deathScreen = new GameObject("DeathScreen");
        // Restart, Menu, Last and Best are children of DeathScreen, so while it is inactive Find
        // cannot see them and "click Restart" reports no button.
        deathScreen.SetActive(false);
        var reload = Add<ReloadScene>("ReloadScene");
        Button("Restart", reload.PlayGame, deathScreen);
        Button("Menu", reload.backToMenu, deathScreen);

        // The ScoreManager type is chosen by name, ScoreManager00 to ScoreManager06, from
        // ScoreManager's assembly; dynamic lets these fields be set at run time without naming
        // that type.
        dynamic score = new GameObject("ScoreManager").AddComponent(typeof(ScoreManager).Assembly.GetType("ScoreManager0" + car));
        score.pointsPerSec = 10;
        score.scoreText = Add<Text>("Score");
        score.AG_SC = Add<Text>("Last", deathScreen);
        score.AG_HS = Add<Text>("Best", deathScreen);
        score.DeathScreen = deathScreen;
        // The Score text's own object is the one passed here.
        Add<DisableIfLose>("DisableIfLose").disabledthing = score.scoreText.gameObject;
        Add<RoadCubes>("road");
    }

    /// <summary>
    /// An object that moves down the road, kept out of the scene as an asset.
    /// </summary>
    static GameObject Prefab(string name, int speed)
    {
        // Asset takes the prefab out of the scene's objects, so it gets no frames and Find cannot
        // see it; only its clones run.
        var prefab = Engine.Asset(new GameObject(name));
        prefab.AddComponent<enemyMovement>().movementspeed = speed;
        return prefab;
    }

    /// <summary>
    /// Returns a bare Transform placed at x = 60 and height y.
    /// </summary>
    static Transform Point(string name, float y)
    {
        var point = new GameObject(name).transform;
        point.position = new Vector3(60, y, 0);
        return point;
    }
}
