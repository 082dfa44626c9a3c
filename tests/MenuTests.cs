/*
 * Walks the menu scenes, from splash to loading, and checks which scene each handler loads, what
 * static level or saved value it leaves, and the shared music object that outlives scene loads.
 * Log captures what the game writes to the console, to check links, quitting and ad requests.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void SplashLoadsStartMenuAfterFourSeconds()
    {
        Open("splash");
        Engine.Run(3.9f);
        // The splash must still be up at 3.9 seconds and gone by 4.1.
        Assert.Equal("splash", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("startMenu", Application.loadedLevelName);
    }

    [Fact]
    public void MusicStaysOneThroughTheMenusAndStopsFromLoading()
    {
        Open("splash");
        var first = Find<MusicManager>();
        Engine.Run(4.1f);
        Engine.Frame();
        // The start menu's own menuMusic copy is gone, while the first manager survives the load.
        Assert.True(GameObject.Find("menuMusic") == null);
        Open("levelSelection");
        Assert.True(first && MusicManager.instance == first);
        Open("loading");
        // Loading is where the shared music ends: the first manager is destroyed there, and the
        // next start menu's copy becomes the instance.
        Assert.False(first);
        Open("startMenu");
        Assert.True(MusicManager.instance == GameObject.Find("menuMusic").GetComponent<MusicManager>());
    }

    [Fact]
    public void StartMenuShowsCoinsMovesPanelAndLinks()
    {
        PlayerPrefs.SetInt("count", 250);
        Open("startMenu");
        Assert.Equal("250", Find<coins>().countText.GetComponentInChildren<Text>().text);
        var mover = Find<buttonMover>();
        mover.panalMoverIN();
        Assert.True(mover.mAnimator.GetBool("isIN") && !mover.mAnimator.GetBool("isOut"));
        Assert.True(!mover.btn1.activeSelf && mover.btn2.activeSelf);
        mover.panalMoverout();
        Assert.True(!mover.mAnimator.GetBool("isIN") && mover.mAnimator.GetBool("isOut"));
        Assert.True(mover.btn1.activeSelf && !mover.btn2.activeSelf);
        var social = Find<SocailManager>();
        Assert.False(social.loadingImg.activeSelf);
        // Opening the link and quitting are checked through what they write to the console.
        string log = Log(() => { social.openThisLink("https://example.org/game"); social.quitGame(); });
        Assert.Contains("OpenURL: https://example.org/game", log);
        Assert.Contains("Application.Quit", log);
        AssertLoads("newShop", () => social.gotoLevel("newShop"));
        Assert.True(social.loadingImg.activeSelf);
        Open("startMenu");
        AssertLoads("select_mode", () => Find<SocailManager>().gotoLevel("select_mode"));
    }

    [Fact]
    public void ModeChoosesCareerFreeDriveOrMain()
    {
        Open("select_mode");
        AssertLoads("levelSelection", () => Find<modeManager>().careerMode());
        Open("select_mode");
        AssertLoads("loading", () => Find<modeManager>().freeMode());
        // Free drive is level 10.
        Assert.Equal(10, PlayerPositionManager.currentLevel);
        Open("select_mode");
        AssertLoads("startMenu", () => Find<modeManager>().backToMain());
    }

    [Fact]
    public void LevelSelectionOpensSavedLevelsAndStartsThroughLoading()
    {
        PlayerPrefs.SetInt("levelThere", 1);
        string log = Log(() => Open("levelSelection"));
        // Opening level selection asks for exactly one ad.
        Assert.Single(Regex.Matches(log, "an ad was asked for"));
        var levels = Find<LevelLockManager>();
        // With levelThere saved, button 0 is locked with its extra child and button 1 is open.
        Assert.False(levels.buttons[0].GetComponent<Button>().interactable);
        Assert.Equal(2, levels.buttons[0].transform.childCount);
        Assert.True(levels.buttons[1].GetComponent<Button>().interactable);
        Assert.Equal(1, levels.buttons[1].transform.childCount);
        levels.viewSlider.value = 0.5f;
        levels.moveLeft();
        // Each move shifts the slider by 0.25: left goes from 0.5 to 0.75, then two rights reach
        // 0.25.
        Assert.Equal(0.75f, levels.viewSlider.value);
        levels.moveRight();
        levels.moveRight();
        Assert.Equal(0.25f, levels.viewSlider.value);
        AssertLoads("loading", () => levels.startLevel(2));
        Assert.Equal(2, PlayerPositionManager.currentLevel);
        Open("levelSelection");
        // Back from level selection goes to select_mode, not the start menu.
        AssertLoads("select_mode", () => Find<LevelLockManager>().backToMain());
    }

    [Fact]
    public void LoadingFillsBelowOneThenShowsTheLevel()
    {
        Open("loading");
        var image = Find<LoadingManager>().loadingImage;
        float last = 0;
        for (int n = 0; n < 20 && Application.loadedLevelName == "loading"; n++)
        {
            // The fill never falls and never passes 0.95 while loading, and gamePlay must load
            // within 20 frames.
            Assert.InRange(image.fillAmount, last, 0.95f);
            last = image.fillAmount;
            Engine.Frame();
        }
        Assert.Equal("gamePlay", Application.loadedLevelName);
        Assert.InRange(image.fillAmount, 0.8f, 0.95f);
    }
}
