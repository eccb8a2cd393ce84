/*
 * Tests the input helpers. InputEx loads mouse sensitivity from PlayerPrefs on its first frame and
 * saves it on SetSensitivity. Its button-down and consumed-key lists are empty after a frame,
 * while pressed buttons stay until SendButtonUp. FocusHandler pauses audio while focus is lost.
 * GameInputManager's gesture flags are read by reflection after each DoUpdate.
 * AnimationControllerInterface is checked to pass its values and one-shot flags on to a child
 * Animator.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static ScreensKit;

public class ScreensInputTests
{
	/// <summary>
	/// Passing the Type makes Get read a static field of InputEx by name.
	/// </summary>
	static List<string> Buttons(string list) { return (List<string>)Get(typeof(InputEx), list); }

	[Fact]
	public void InputKeepsOverridesForTheirFrameSavesSensitivityAndMutesOutOfFocus()
	{
		World.Fresh();
		PlayerPrefs.SetFloat("MouseSensitivity", 3f);
		InputEx.mouseSensitivity = 0;
		Add<InputEx>("Input");
		Engine.Step();
		Assert.Equal(3f, InputEx.mouseSensitivity);
		InputEx.mouseSensitivity = 4f;
		InputEx.SetSensitivity();
		Assert.Equal(4f, PlayerPrefs.GetFloat("MouseSensitivity"));

		InputEx.SendButtonDown("Jump");
		InputEx.ConsumeKey(KeyCode.Space);
		InputEx.SetShooterCam(true);
		Engine.Step();
		Assert.Empty(Buttons("overrideButtonsDown"));
		Assert.Empty(Buttons("keysConsumed"));
		Assert.Contains("Jump", Buttons("overrideButtonsPressed"));
		Assert.True(Screen.lockCursor);
		InputEx.SendButtonUp("Jump");
		InputEx.SetShooterCam(false);
		Assert.Empty(Buttons("overrideButtonsPressed"));

		Add<FocusHandler>("Focus");
		Engine.Focus(false);
		Assert.True(AudioListener.pause);
		Engine.Focus(true);
		Assert.False(AudioListener.pause);
	}

	/// <summary>
	/// Only the first touch gets a phase and a horizontal delta; the rest stay default, so a
	/// three-finger call differs from a one-finger call only in count.
	/// </summary>
	static GameInputFlags Gesture(GameInputManager g, int fingers, TouchPhase phase, float dx = 0)
	{
		var touches = new Touch[fingers];
		touches[0] = new Touch { phase = phase, deltaPosition = new Vector2(dx, 0) };
		Input.SetTouches(touches);
		g.DoUpdate();
		return (GameInputFlags)Get(g, "gameInputFlags");
	}

	[Fact]
	public void TouchesClassifyAsTapMoveSwipeAndThreeFingerTap()
	{
		World.Fresh();
		var g = Add<GameInputManager>("Game");
		Assert.Equal((GameInputFlags)0, Gesture(g, 1, TouchPhase.Began));
		Assert.Equal(GameInputFlags.TapMove, Gesture(g, 1, TouchPhase.Moved, 3));
		// A 3-unit move ends as Tap, while a 40-unit move after a Began ends as Swipe. An Ended
		// with no Began before it gives no flags.
		Assert.Equal(GameInputFlags.Tap, Gesture(g, 1, TouchPhase.Ended, 3));
		Gesture(g, 1, TouchPhase.Began);
		Assert.Equal(GameInputFlags.Swipe, Gesture(g, 1, TouchPhase.Ended, 40));
		Assert.Equal((GameInputFlags)0, Gesture(g, 1, TouchPhase.Ended, 3));
		Assert.Equal(GameInputFlags.ThreeFingerTap, Gesture(g, 3, TouchPhase.Began));
	}

	[Fact]
	public void AnimatorGetsTheFloatsAndFlagsAndOneShotTriggersReset()
	{
		World.Fresh();
		var driver = Add<AnimationControllerInterface>("Skater");
		var animator = Add<Animator>("Model", driver.transform);
		driver.Speed = 3f;
		driver.Grounded = true;
		driver.RequestOllieTrick();
		driver.Toggle_Bail_Left(1f);
		Engine.Step();
		Assert.Equal(3f, animator.GetFloat("Speed"));
		Assert.True(animator.GetBool("Ollie"));
		Assert.True(animator.GetBool("Bail_Left"));
		// Ollie is a one-shot: it is set on the first step and cleared on the next, while Grounded
		// stays set until Reset.
		Engine.Step();
		Assert.False(animator.GetBool("Ollie"));
		Assert.True(animator.GetBool("Grounded"));
		driver.Reset();
		Engine.Step();
		Assert.False(animator.GetBool("Grounded"));
		Assert.Equal(0f, animator.GetFloat("Speed"));
	}
}
