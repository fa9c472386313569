/*
 * Drops a floating body toward water at level 1, stepping FixedUpdate and then Simulate every 0.02
 * s.
 */
using UnityEngine;
using Xunit;

public class FloaterTests {

	static GameObject DropIntoWater (float y, int steps) {
		GameObject boat = new GameObject("Boat");
		boat.AddComponent<Rigidbody>();
		Floater floater = boat.AddComponent<Floater>();
		floater.waterLevel = 1f;
		floater.floatHeight = 2f;
		floater.bounceDamp = 0.2f;
		boat.transform.position = new Vector3(0f, y, 0f);
		for (int step = 0; step < steps; step++) {
			boat.SendMessage("FixedUpdate");
			Physics.Simulate(0.02f);
		}
		return boat;
	}

	[Fact]
	public void DroppedBodySettlesAtWaterLevel () {
		Assert.InRange(DropIntoWater(6f, 500).transform.position.y, 0.9f, 1.1f);
	}

	[Fact]
	public void AboveFloatHeightOnlyGravityMovesTheBody () {
		// Ten steps of v += g·dt, then y += v·dt, give 10 − 9.81·0.0004·55 ≈ 9.7842; this holds
		// only if the floater adds no force.
		Assert.Equal(10f + Physics.gravity.y * 0.02f * 0.02f * 55, DropIntoWater(10f, 10).transform.position.y, 4);
	}
}
