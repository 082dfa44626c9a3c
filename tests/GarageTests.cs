/*
 * Drives the garage scene through its public handlers and checks scene objects, static selection
 * fields and saved preferences. The constructor opens newShop for every test. A test that needs
 * saved keys sets them and then reopens the scene, so the managers read them at start. The camera
 * test feeds held keys and touches into the engine's input and measures one frame of turn at a
 * time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GarageTests : SceneTest
{
    public GarageTests() => Open("newShop");

    [Fact]
    public void VehicleChoiceWrapsAndIsSaved()
    {
        var shop = Find<SelectionManager>();
        shop.moveLeft();
        // From the starting choice, moveLeft is expected to land on index 2, and moveRight from 2
        // lands on index 0, so the choice wraps at both ends.
        Assert.Equal(2, SelectionManager.carIndex);
        ShowsOnly(shop.vehicles, 2);
        ShowsOnly(shop.descriptions, 2);
        shop.moveRight();
        Assert.Equal(0, SelectionManager.carIndex);
        shop.moveRight();
        ShowsOnly(shop.vehicles, 1);
        // Confirming saves the current index, which is 1 after the two right moves, under
        // selectedVehicle.
        AssertLoads("select_mode", () => shop.vehiclesSelection());
        Assert.Equal(1, PlayerPrefs.GetInt("selectedVehicle"));
        Open("newShop");
        AssertLoads("startMenu", () => Find<SelectionManager>().backToMain());
    }

    [Fact]
    public void PaintAndVinylOfTheChosenVehicle()
    {
        var paint = Find<ColorManager>();
        Assert.Equal(paint.colors[2], paint.carbodyMaterial[0].color);
        Find<SelectionManager>().moveRight();
        paint.ChangeColorNow(5);
        Assert.Equal(paint.colors[5], paint.carbodyMaterial[1].color);
        Assert.Equal(paint.colors[5], VinalManager.SELECTED_COLOR);
        paint.ChangeColorNow(6);
        Assert.Equal(paint.colors[5], paint.carbodyMaterial[1].color);
        paint.applyVinals(3);
        ShowsOnly(paint.vinals, 3);
        Assert.Equal(3, VinalManager.SELECTED_VINAL);
        paint.showVinals();
        Assert.True(paint.VinalHolder.activeSelf && !paint.ColorHolder.activeSelf);
        paint.showColors();
        Assert.True(!paint.VinalHolder.activeSelf && paint.ColorHolder.activeSelf);
        // The help object should still show after 6.9 seconds of play and be gone 0.2 seconds
        // later.
        Engine.Run(6.9f);
        Assert.True(paint.help.activeSelf);
        Engine.Run(0.2f);
        Assert.False(paint.help.activeSelf);
    }

    [Fact]
    public void LockedPaintsOpenOnlyWithAWatchedAd()
    {
        // Saved before reopening so the lock manager reads them at start; they are expected to
        // open buttons 1 and 9 while button 0 stays locked.
        PlayerPrefs.SetInt("colorTwo", 1);
        PlayerPrefs.SetInt("vinalFive", 1);
        Open("newShop");
        var locks = Find<ColorLockManager>();
        AssertOpen(locks, 0, false);
        AssertOpen(locks, 1, true);
        AssertOpen(locks, 9, true);
        locks.watchAdToUnlock("colorOne");
        Assert.True(locks.watchAdDailog.activeSelf);
        // Before any test ad result is set in this test, showing the video is expected to open the
        // no-internet panel instead.
        locks.ShowRewardedVideo();
        Assert.True(locks.notInternet.activeSelf);
        locks.hideNotInternet();
        Assert.False(locks.notInternet.activeSelf || locks.watchAdDailog.activeSelf);
        locks.watchAdToUnlock("colorOne");
        Advertisement.SetTestAd(ShowResult.Skipped);
        locks.ShowRewardedVideo();
        // A skipped ad must not unlock: the key stays 0 and the button stays locked, checked after
        // one frame has been played.
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("colorOne"));
        AssertOpen(locks, 0, false);
        Advertisement.SetTestAd(ShowResult.Finished);
        locks.ShowRewardedVideo();
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("colorOne"));
        AssertOpen(locks, 0, true);
        Assert.False(locks.watchAdDailog.activeSelf);
        locks.watchAdToUnlock("vinalOne");
        locks.hideWatchAd();
        Assert.False(locks.watchAdDailog.activeSelf);
    }

    static void AssertOpen(ColorLockManager locks, int index, bool open)
    {
        // A locked button is not interactable and carries one child object more than the single
        // child of an open button.
        Assert.Equal(open, locks.colorBTN[index].GetComponent<Button>().interactable);
        Assert.Equal(open ? 1 : 2, locks.colorBTN[index].transform.childCount);
    }

    [Fact]
    public void CameraTurnsWithArrowsAndLongSwipes()
    {
        var holder = Find<CamRoationManager>().camHolder.transform;
        Input.held.Add(KeyCode.LeftArrow);
        Assert.True(YawAfterFrame(holder) > 0);
        Input.held.Clear();
        Input.held.Add(KeyCode.RightArrow);
        Assert.True(YawAfterFrame(holder) < 0);
        Input.held.Clear();
        Touching(TouchPhase.Began, 100);
        YawAfterFrame(holder);
        Touching(TouchPhase.Moved, 200);
        Assert.True(YawAfterFrame(holder) > 0);
        Touching(TouchPhase.Moved, 0);
        Assert.True(YawAfterFrame(holder) < 0);
        Touching(TouchPhase.Moved, 140);
        // x 140 lies 40 from the began position and 140 from the previous touch; the test expects
        // no turn from it.
        Assert.Equal(0, YawAfterFrame(holder));
    }

    static void Touching(TouchPhase phase, float x) =>
        Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, 0) } };

    /// <summary>The turn about Y that one frame gives, in degrees; the holder is turned back after.</summary>
    static double YawAfterFrame(Transform holder)
    {
        Engine.Frame();
        double yaw = Yaw(holder);
        // Resetting to identity makes every measurement start from yaw 0, so the result is the
        // turn of that one frame alone.
        holder.rotation = Quaternion.identity;
        return yaw;
    }
}
