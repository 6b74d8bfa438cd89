/*
 * Lists the command kinds, with None as the default first value.
 */
using UnityEngine;

namespace Gamekit3D.GameCommands
{
	public enum GameCommandType
	{
		None,
		Activate,
		Deactivate,
		Open,
		Close,
		Spawn,
		Destroy,
		Start,
		Stop
	}
}
