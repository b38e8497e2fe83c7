using UnityEngine;

// Tests share static engine state (Screen, Input, PlayerPrefs, GameGUI's statics): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TouchinputTests
{
	[Theory]
	[InlineData(300, TouchPhase.Stationary, -0.1f)]
	[InlineData(1500, TouchPhase.Stationary, 0.1f)]
	[InlineData(300, TouchPhase.Moved, 0f)]
	[InlineData(960, TouchPhase.Stationary, 0f)]
	public void HeldFingerSteersTowardItsSideOfTheScreen(float x, TouchPhase phase, float moved)
	{
		var steering = new Touchinput { player = new GameObject() };
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, 500) } };
		steering.SendMessage("Update");
		Assert.Equal(moved, steering.player.transform.position.x, 4);
	}
}
