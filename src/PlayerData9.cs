/*
 * Serializable copy of UnlockLevel9's level state for the save file.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

[System.Serializable]
public class PlayerData9
{
    public int state9;

    public PlayerData9(UnlockLevel9 player)
    {
        state9 = player.levelState9;
    }
}
