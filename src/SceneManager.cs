/*
 * Declares two callback delegate types and the SceneType and Bgm enums, giving each member an
 * explicit integer value.
 */
using UnityEngine;

public delegate void NoParamCallback();
public delegate void SSCallBackDelegate(SSController ctrl);

public enum SceneType{
		SCREEN		= 0,
		SUB_SCREEN	= 1,
		POPUP		= 2,
		MENU		= 3,
		CLOSE		= 4,
		RESET		= 5,
		RES			= 6};			
	public enum Bgm{
		NONE		= 0,
		SAME		= 1,
		PLAY		= 2,
		CUSTOM		= 3};
