using UnityEngine;
using Xunit;

public class MenuTests : PlayTest
{
	[Fact]
	public void SplashGoesOnToTheStartMenuAfterFourSeconds ()
	{
		Load ("splash");
		Engine.Run (3.9f);
		Assert.Equal ("splash", Engine.sceneName);
		Engine.Run (0.1f);
		Assert.Equal ("startMenu", Engine.sceneName);
	}
}
