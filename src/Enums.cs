/*
 * Declares serializable enumerations for constraint axes, touch control states, patrol behavior
 * states and mouse rotation axes, used as inspector-editable or state-machine values.
 */
using UnityEngine;


[System.Serializable]
public enum ConstraintAxis
{
  X, Y, Z
}

[System.Serializable]
public enum ControlState
{
  WaitingForFirstTouch,
  WaitingForSecondTouch,
  MovingCharacter,
  WaitingForMovement,
  ZoomingCamera,
  RotatingCamera,
  WaitingForNoFingers
}

[System.Serializable]
public enum PatrolBehaviorState
{
  MovingToNextPatrolPoint,
  WaitingForNextMove
}

[System.Serializable]
public enum RotationAxes
{
  MouseXAndY,
	MouseX,
	MouseY
}
