/*
 * Defines a four-corner placement enum and delegate signatures for joystick move, touch and lift
 * events.
 */
using UnityEngine;

public enum PlacementSnap {
	leftTop = 0,
	leftBottom = 1,
	rightTop = 2,
	rightBottom = 3
}

public delegate void JoystickMoveEventHandler(Vector3 relativeVector);

public delegate void FingerTouchedEventHandler();

public delegate void FingerLiftedEventHandler();
