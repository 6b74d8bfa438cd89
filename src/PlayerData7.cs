/*
 * Serializable copy of UnlockLevel7's level state, written to the save file.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

[System.Serializable]
public class PlayerData7
{ 
    
   public int state7;
    
    public PlayerData7(UnlockLevel7 player)
    {
        state7 = player.levelState7;
      
    }
}
