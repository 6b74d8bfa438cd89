/*
 * Defines damage, death and respawn messages and the callback receivers implement.
 */
using UnityEngine;

namespace Gamekit3D.Message
{
	public enum MessageType
	{
		DAMAGED,
		DEAD,
		RESPAWN
	}

	public interface IMessageReceiver
	{ 
		void OnReceiveMessage(MessageType type, object sender, object msg);
	}
}
