// The rules the jobs rest on.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the conditions the jobs rest on: bubbles count only in play, a step waits for every
/// bubble, a disabled tool ignores input, and the enums match their ids.
/// </summary>
public class Rules : Play
{
	[Fact]
	public void BubbleCountsOnlyInPlayAndTheStepWaitsForEveryBubble()
	{
		load("game1");
		wait(1.1f);
		drag("xabong", "bubble0", "bubble1");
		Assert.Equal(1, GameOneManager.current.step);
		Assert.Equal(10, get<Bubble>("bubble2").state);
		// At 5.1 s the wish stops play, so bubble2 stays at 10 until the right toy is clicked.
		wait(4f);
		drag("xabong", "bubble2");
		Assert.Equal(10, get<Bubble>("bubble2").state);
		click("toy" + ToysManager.current.babyThink);
		wait(2.1f);
		drag("xabong", "bubble2");
		Assert.Equal(2, GameOneManager.current.step);
	}

	[Fact]
	public void DisabledToolTakesNoClick()
	{
		load("game1");
		wait(1.1f);
		// At 1.1 s keo is still disabled, so toc0 and keo's position stay unchanged.
		drag("keo", "toc0");
		Assert.Equal("toc0_0", sprite("toc0"));
		Assert.Equal(new Vector3(0.3f, -3.2f, 0), find("keo").transform.position);
	}

	[Fact]
	public void ToolsAndItemsMapToTheirIndexes()
	{
		foreach (paraGlobal.TOOL t in Enum.GetValues(typeof(paraGlobal.TOOL))) Assert.Equal((int)t, paraGlobal.toolId(t));
		foreach (paraGlobal.ITEM_TAG t in Enum.GetValues(typeof(paraGlobal.ITEM_TAG))) Assert.Equal((int)t, paraGlobal.getID(t));
	}
}
