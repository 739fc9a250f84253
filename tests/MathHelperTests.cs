using System.Linq;
using UnityEngine;
using Xunit;

// The rules the barrel game's mixing and gliding rest on.
public class MathHelperTests
{
	[Fact]
	public void UniqueIntsAreDistinctIndexesBelowTheCount()
	{
		// Two barrels of a list of two, as MixUpBarrelsState picks the two to swap.
		for (int i = 0; i < 200; i++)
		{
			var picks = MathHelper.GenerateNumberOfUniqueIntsInRangeB(2, 0, 2);
			Assert.Equal(2, picks.Distinct().Count());
			Assert.All(picks, p => Assert.InRange(p, 0, 1));
		}
		Assert.Null(MathHelper.GenerateNumberOfUniqueIntsInRangeB(3, 0, 1));
	}

	[Fact]
	public void CapLerp2DReachesTheSpotWithinASecondAndKeepsDepth()
	{
		Scene.Fresh();
		var pos = new Vector3(0, 0, 3);
		var target = new Vector3(2, 1, 0);
		for (int i = 0; i < 50; i++)
		{
			PlayerLoop.Step(0.02f);
			pos = MathHelper.CapLerp2D(pos, target, 4f);
		}
		Assert.True(MathHelper.Distance2D(pos, target) < 0.2f);
		Assert.Equal(3f, pos.z);
	}
}
