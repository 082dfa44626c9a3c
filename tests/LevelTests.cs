/*
 * Plays the gameplay scene level by level and checks car placement, paint, objective, timer,
 * triggers, menus and the vehicle and traffic components. Level writes the saved vehicle and the
 * static current level before opening the scene. Drive also dismisses the objective so time runs.
 * Touch and Hit deliver contact by sending OnTriggerEnter or OnCollisionEnter straight to a named
 * object, so a test chooses exactly which object touches which.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    /// <summary>Plays the level with the chosen car until its items have started; the objective waits.</summary>
    static void Level(int level, int vehicle = 0)
    {
        PlayerPrefs.SetInt("selectedVehicle", vehicle);
        PlayerPositionManager.currentLevel = level;
        Open("gamePlay");
        Engine.Frame();
    }

    static void Drive(int level)
    {
        Level(level);
        // Dismissing the objective sets timeScale back to 1, as ObjectiveStopsTimeUntilOk checks,
        // so timed events can run.
        Find<ObjectiveManager>().ok();
    }

    static GameObject Car => Find<DistanceManager1>().car;
    static GameManager Game => Find<GameManager>();

    /// <summary>
    /// The message carries the other object's Collider, so other needs one; the traffic object in
    /// the coin test gets one added for this.
    /// </summary>
    static void Touch(string target, GameObject other) =>
        GameObject.Find(target).SendMessage("OnTriggerEnter", other.GetComponent<Collider>());

    static void Hit(string target, GameObject other) => GameObject.Find(target).SendMessage("OnCollisionEnter", new Collision(other));

    /// <summary>
    /// Brackets the delay: the result must not show 0.1 seconds early and must show by 0.1 seconds
    /// late, after which the game is slowed to timeScale 0.01.
    /// </summary>
    static void AssertAfter(float seconds, System.Func<bool> shown)
    {
        Engine.Run(seconds - 0.1f);
        Assert.False(shown());
        Engine.Run(0.2f);
        Assert.True(shown());
        Assert.Equal(0.01f, Time.timeScale);
    }

    [Fact]
    public void OnlyTheChosenCarStartsOnTheLevelsMarker()
    {
        Level(4, vehicle: 2);
        var place = Find<PlayerPositionManager>();
        var cars = Find<CarSelection>().cars;
        // A Unity object converts to false once destroyed, so the two unchosen cars are expected
        // gone, not merely hidden.
        Assert.True(!cars[0] && !cars[1] && cars[2]);
        Assert.Equal(place.playerPositions[4].transform.position, cars[2].transform.position);
        Assert.Equal(place.playerPositions[4].transform.rotation, cars[2].transform.rotation);
        Assert.True(place.playerHolder == cars[2] && Find<RCC_Camera>().playerCar == cars[2].transform && Car == cars[2]);
        // Eleven slots, 0 to 10. Only level 4 keeps both its map and its items; every other slot
        // is expected to lack at least one of them.
        for (int i = 0; i < 11; i++)
            Assert.Equal(i == 4, place.maps[i] && place.levelItems[i]);
        Assert.Equal((4000f, 150f), (cars[2].GetComponent<Rigidbody>().mass, cars[2].GetComponent<RCC_CarControllerV3>().maxspeed));
        Assert.True(Game.coinBar.activeSelf && Game.distanceBar.activeSelf && Game.timeBar.activeSelf);
        Level(3, vehicle: 1);
        Assert.Equal((1300f, 210f), (Car.GetComponent<Rigidbody>().mass, Car.GetComponent<RCC_CarControllerV3>().maxspeed));
        // Level 10 is the one freeMode picks in the menus, and it shows none of the three bars.
        Level(10);
        Assert.False(Game.coinBar.activeSelf || Game.distanceBar.activeSelf || Game.timeBar.activeSelf);
    }

    [Fact]
    public void LevelPaintsTheCarAsChosenInTheGarage()
    {
        // Statics written by the garage are read by the level's paint manager, so setting them
        // before Level is enough.
        VinalManager.SELECTED_COLOR = new Color(1, 0, 0);
        VinalManager.SELECTED_VINAL = 4;
        Level(0);
        var paint = Find<VinalManager>();
        Assert.Equal(new Color(1, 0, 0), paint.CarBodyMateril.color);
        ShowsOnly(paint.vinals, 4);
    }

    [Fact]
    public void ObjectiveStopsTimeUntilOk()
    {
        Level(6);
        var objective = Find<ObjectiveManager>();
        Assert.True(objective.canvs.activeSelf);
        // Texts are indexed by level, and a timeScale of 0 holds everything until ok.
        Assert.Equal((objective.text[6], objective.disText[6], 0f), (objective.texto.text, objective.totalDistance.text, Time.timeScale));
        objective.ok();
        Assert.Equal((false, 1f), (objective.canvs.activeSelf, Time.timeScale));
        Level(10);
        Assert.Equal((false, 1f), (Find<ObjectiveManager>().canvs.activeSelf, Time.timeScale));
        AssertLoads("startMenu", () => Find<ObjectiveManager>().menuBtnfn());
    }

    [Fact]
    public void TimerCountsDownAndFailsOnceAtZero()
    {
        Drive(0);
        var timer = Find<TimeManager>();
        // The clock reads 1:15 after Frame(45). The second call, Frame(75), matches what is left,
        // after which the failed menu shows.
        Engine.Frame(45);
        Assert.Equal("00:01:15", timer.timerText.text);
        Assert.False(Game.levelFailedMenu.activeSelf);
        Engine.Frame(75);
        Assert.Equal((true, 0.01f), (Game.levelFailedMenu.activeSelf, Time.timeScale));
        // Hiding the menu and running on shows it is not raised again, so the failure fires once.
        Game.levelFailedMenu.SetActive(false);
        Engine.Run(1);
        Assert.False(Game.levelFailedMenu.activeSelf);
        Level(10);
        Engine.Frame(1000);
        // No timer runs in level 10, so its text is never written and no failure comes, however
        // long the level runs.
        Assert.Null(Find<TimeManager>().timerText.text);
        Assert.False(Game.levelFailedMenu.activeSelf);
    }

    [Fact]
    public void CheckpointMovesTheTargetAndTheArrow()
    {
        Drive(3);
        var distance = Find<DistanceManager1>();
        var arrow = Find<ArrowManager>();
        GameObject checkpoint = distance.level4finish[0], finish = distance.level4finish[1];
        // With the car here, the display reads 13/m to the checkpoint and later 63/m to the
        // finish, so the target changed, not the car.
        Car.transform.position = new Vector3(0, 0, 37.5f);
        Engine.Frame();
        Assert.Equal("13/m", distance.distanceText.text);
        Assert.Same(checkpoint, arrow.FinishLine);
        Assert.False(finish.activeSelf);
        Touch("checkpoint", Car);
        // The checkpoint is retagged and its map marker switched off at once. It is destroyed by
        // the next frame, when the finish appears.
        Assert.Equal(("mid", false), (checkpoint.tag, checkpoint.GetComponent<MapMarker>().isActive));
        Engine.Frame();
        Assert.True(checkpoint == null && finish.activeSelf);
        Assert.Equal("63/m", distance.distanceText.text);
        Assert.Same(finish, arrow.FinishLine);
        arrow.transform.position = new Vector3(100, 0, 0);
        Engine.Frame();
        // A yaw of -45 is a facing with equal −x and +z parts, which is the facing expected toward
        // the finish from x 100.
        Assert.Equal(-45, Yaw(arrow.transform), 3);
    }

    [Fact]
    public void FinishBoxAndCameraCompleteTheRoute()
    {
        Drive(0);
        Touch("finish", GameObject.Find("box"));
        Assert.False(Game.levelCompleteMenu.activeSelf);
        Touch("finish", Car);
        Assert.Equal((true, 0.01f), (Game.levelCompleteMenu.activeSelf, Time.timeScale));
        Drive(0);
        Touch("box", Car);
        AssertAfter(1, () => Game.levelCompleteMenu.activeSelf);
        Drive(0);
        Hit("box", Car);
        AssertAfter(2, () => Game.levelCompleteMenu.activeSelf);
        Touch("finishCamera", Car);
        Assert.True(GameObject.Find("finishCam").GetComponent<Animator>().enabled);
    }

    [Fact]
    public void TenCoinsOrTheLionCompleteTheirLevels()
    {
        Drive(4);
        for (int i = 0; i < 9; i++)
            Touch("missionCoin" + i, Car);
        // Touching coin 0 again must not count, and neither must the traffic object at coin 9, so
        // the level stays open; only the car's tenth distinct coin completes it.
        Touch("missionCoin0", Car);
        var traffic = new GameObject("traffic");
        traffic.AddComponent<Collider>();
        Touch("missionCoin9", traffic);
        Engine.Run(3);
        Assert.False(Game.levelCompleteMenu.activeSelf);
        Touch("missionCoin9", Car);
        Engine.Frame();
        Assert.Null(GameObject.Find("missionCoin9").GetComponent<MapMarker>());
        AssertAfter(2, () => Game.levelCompleteMenu.activeSelf);
        Drive(5);
        var lion = GameObject.Find("lion");
        Hit("lion", Car);
        Assert.True(lion.GetComponent<Animation>().IsPlaying("death"));
        AssertAfter(2, () => Game.levelCompleteMenu.activeSelf);
        Assert.True(lion == null);
    }

    [Fact]
    public void WaterAndDroppedCargoFailTheLevel()
    {
        Drive(1);
        Touch("water", Car);
        AssertAfter(1, () => Game.levelFailedMenu.activeSelf);
        Drive(2);
        // The car hitting the cargo does no harm. Only the cargo hitting the terrain fails the
        // level, after 2 seconds.
        Hit("cargo", Car);
        Engine.Run(3);
        Assert.False(Game.levelFailedMenu.activeSelf);
        Hit("cargo", GameObject.Find("terrain"));
        AssertAfter(2, () => Game.levelFailedMenu.activeSelf);
    }

    [Fact]
    public void LevelMenuPausesRestartsAndUnlocksTheNextLevel()
    {
        Drive(3);
        Game.pauseGame();
        Assert.Equal((true, 0.01f), (Game.pauseMenu.activeSelf, Time.timeScale));
        Game.resumeGame();
        Assert.Equal((false, 1f), (Game.pauseMenu.activeSelf, Time.timeScale));
        var before = Game;
        before.restartGame();
        Engine.Frame();
        // Restart destroys the old GameManager and reloads gamePlay; the next frame lets the new
        // scene start before Game is used again.
        Assert.True(!before && Application.loadedLevelName == "gamePlay");
        Engine.Frame();
        AssertLoads("levelSelection", () => Game.nextLevel());
        // From level index 3, nextLevel saves levelFive as 1, steps the current level to 4 and
        // returns to level selection.
        Assert.Equal((1, 4), (PlayerPrefs.GetInt("levelFive"), PlayerPositionManager.currentLevel));
        Drive(9);
        Game.nextLevel();
        // From index 9 the current level steps to 10, but levelTen is not saved.
        Assert.Equal((0, 10), (PlayerPrefs.GetInt("levelTen"), PlayerPositionManager.currentLevel));
        Drive(9);
        AssertLoads("startMenu", () => Game.backToMain());
        Drive(9);
        AssertLoads("startMenu", () => Find<BackToMain>().back_to_main());
    }

    [Fact]
    public void TaggedCoinsAddFiftyEachToTheSavedTotal()
    {
        PlayerPrefs.SetInt("count", 100);
        Drive(0);
        Touch("coin0", Car);
        Touch("coin1", Car);
        Touch("plainCoin", Car);
        Engine.Frame();
        // Two tagged coins take the count from 100 to 200, 50 each. The untagged coin stays and
        // adds nothing, and a collected coin is gone by the next frame.
        Assert.Equal(200, PlayerPrefs.GetInt("count"));
        Assert.True(GameObject.Find("coin0") == null && GameObject.Find("plainCoin"));
        Assert.Equal("200", Game.coinBar.GetComponentInChildren<Text>().text);
    }

    [Fact]
    public void SteeringModesSetTheCarControllerSettings()
    {
        Level(0);
        var settings = RCC_Settings.instance;
        Assert.False(settings.useSteeringWheelForSteering);
        var controls = Find<controlManager>();
        controls.stairing();
        Assert.Equal((true, false), (settings.useSteeringWheelForSteering, settings.useAccelerometerForSteering));
        controls.arrows();
        Assert.Equal((false, false), (settings.useSteeringWheelForSteering, settings.useAccelerometerForSteering));
        controls.tilt();
        Assert.Equal((false, true), (settings.useSteeringWheelForSteering, settings.useAccelerometerForSteering));
    }

    [Fact]
    public void ArmyCountShowsOnLevelSevenUntilTwenty()
    {
        Drive(7);
        var text = Find<distanceManager>().ArmyBegText;
        Touch("checkpoint", Car);
        Engine.Frame();
        // On level 7 the checkpoint is expected to raise the count to 1 and show its panel; at 20
        // the panel hides.
        Assert.Equal((true, "1"), (text.transform.parent.gameObject.activeSelf, text.text));
        Find<DistanceManager1>().countFor8 = 20;
        Engine.Frame();
        Assert.False(text.transform.parent.gameObject.activeSelf);
        Drive(6);
        Assert.False(Find<distanceManager>().ArmyBegText.transform.parent.gameObject.activeSelf);
    }

    [Fact]
    public void PedestrianAnimatesFromTheTrafficAI()
    {
        Drive(0);
        var ai = Find<PedestrianController>().GetComponent<TSTrafficAI>();
        var animator = ai.GetComponent<Animator>();
        ai.transform.rotation = Quaternion.Euler(0, 90, 0);
        ai.GetComponent<Rigidbody>().velocity = new Vector3(3, 0, 1);
        (ai.throttle, ai.brake, ai.steering) = (0.8f, 0.3f, 1);
        Engine.Frame();
        // Speed matches throttle minus brake, 0.8 − 0.3, and Direction matches a steering of 1 as
        // 45 degrees.
        Assert.Equal(0.5f, animator.GetFloat("Speed"), 4);
        Assert.Equal(45f, animator.GetFloat("Direction"));
        // Facing +x after the 90 degree turn, the part of the velocity along the facing is 3,
        // which currentSpeed reports.
        Assert.Equal(3, ai.currentSpeed, 4);
        Assert.Equal(RigidbodyConstraints.FreezeRotation, ai.GetComponent<Rigidbody>().constraints);
        ai.brake = 0.9f;
        Engine.Frame();
        // With brake 0.9 above throttle 0.8, the speed is expected at 0, not negative.
        Assert.Equal(0, animator.GetFloat("Speed"));
    }

    [Fact]
    public void AntiRollBarPushesTheWheelsApart()
    {
        Drive(0);
        var bar = Find<TSAntiRollBar>();
        (bar.wheel1.compression, bar.wheel2.compression) = (0.3f, 0.2f);
        Engine.Frame();
        // A compression difference of 0.1 gives 600 on one wheel and the same force reversed on
        // the other.
        Assert.Equal(600, bar.wheel1.AntiRollBarForce, 1);
        Assert.Equal(-bar.wheel1.AntiRollBarForce, bar.wheel2.AntiRollBarForce);
    }

    [Fact]
    public void SceneryTurnsHidesAndDrops()
    {
        Drive(0);
        var star = GameObject.Find("star").transform;
        var windmill = GameObject.Find("windmill").transform;
        double starYaw = Yaw(star), windmillYaw = Yaw(windmill);
        Engine.Frame(1);
        Assert.Equal(starYaw + 90, Yaw(star), 3);
        Assert.Equal(windmillYaw + 90, Yaw(windmill), 3);
        Touch("star", Car);
        Assert.False(star.gameObject.activeSelf);
        Assert.Equal(GameObject.Find("helicopter").transform.position, GameObject.Find("supplyDrop").transform.position);
        Assert.True(GameObject.Find("arrow0") == null && GameObject.Find("arrow1") == null && GameObject.Find("arrow2") == null);
        // The direction arrow must still exist after 3.8 seconds and be gone 0.3 seconds later.
        Engine.Run(3.8f);
        Assert.True(GameObject.Find("directionArrow"));
        Engine.Run(0.3f);
        Assert.True(GameObject.Find("directionArrow") == null);
    }
}
