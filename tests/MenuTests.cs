using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void SplashLoadsStartMenuAfterFourSeconds()
    {
        Open("splash");
        Engine.Run(3.9f);
        Assert.Equal("splash", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("startMenu", Application.loadedLevelName);
    }
}
