/*
 * Serializable copy of UnlockLevel8's level state for the save file.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

[System.Serializable]
public class PlayerData8
{
    public int state8;

    public PlayerData8(UnlockLevel8 player)
    {
        state8 = player.levelState8;
    }
}
