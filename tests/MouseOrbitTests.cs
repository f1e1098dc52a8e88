/*
 * Drives MouseOrbit through the static stub Input, one Frame call per simulated frame, checking
 * placement after Start, dragging, gliding after release, stopping on press, and having no target.
 */
using UnityEngine;
using Xunit;

public class MouseOrbitTests {
	MouseOrbit orbit = new () { target = new () };

	public MouseOrbitTests () {
		// Input is static and shared between tests, so this zero frame clears state left by an
		// earlier test.
		Input.Frame (false, 0, 0);
		orbit.transform.eulerAngles = new (30, 90, 0);
		orbit.Start ();
	}

	void Frame (bool held, float x) {
		Input.Frame (held, x, 0);
		orbit.LateUpdate ();
	}

	/// <summary>
	/// Presses at x 100, a mouse X delta of 100 from the reset position, then moves 50 more while
	/// held.
	/// </summary>
	void Drag () {
		Frame (true, 100);
		Frame (true, 150);
	}

	[Fact]
	public void StartPlacesCameraDistanceBehindTarget () {
		Assert.Equal (Quaternion.Euler (30, 90, 0) * new Vector3 (0, 0, -10), orbit.transform.position);
	}

	[Fact]
	public void DragTurnsCameraAroundTarget () {
		Drag ();
		Assert.Equal (Quaternion.Euler (30, 90.01f, 0) * new Vector3 (0, 0, -10), orbit.transform.position);
	}

	[Fact]
	public void ReleaseGlidesOnForResetTimeAndPressStopsIt () {
		Drag ();
		var moved = 0;
		for (var i = 0; i < 60; i++) {
			var before = orbit.transform.eulerAngles.y;
			Frame (false, 150);
			if (orbit.transform.eulerAngles.y > before)
				moved++;
		}
		// 50 frames at the stub's fixed 0.02 second deltaTime span one second.
		Assert.InRange (moved, 50, 51);
		Drag ();
		Frame (false, 150);
		var gliding = orbit.transform.eulerAngles;
		Frame (true, 150);
		Frame (true, 150);
		Assert.Equal (gliding, orbit.transform.eulerAngles);
	}

	[Fact]
	public void NoTargetMovesNothing () {
		orbit = new ();
		orbit.Start ();
		Drag ();
		Assert.Equal (default, orbit.transform.position);
	}
}
