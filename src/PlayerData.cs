/*
 * Holds a snapshot of a LevelManager's collectable counts and its per-level values, copied field
 * by field into a plain class that BinaryFormatter can write. SaveSystem builds one when saving
 * and returns one when loading.
 */
using UnityEngine;

/// <summary>
/// BinaryFormatter refuses to serialize types without this attribute.
/// </summary>
[System.Serializable]
public class PlayerData
{
    public int stars;
    public int gems;
    public int diamonds;
    /// <summary>
    /// sol1 to sol20 mirror s1 to s20, and the UnlockLevelN_s scripts show their objects only when
    /// the matching value is 1.
    /// </summary>
    public int sol1;
    public int sol2;
    public int sol3;
    public int sol4;
    public int sol5;
    public int sol6;
    public int sol7;
    public int sol8;
    public int sol9;
    public int sol10;
    public int sol11;
    public int sol12;
    public int sol13;
    public int sol14;
    public int sol15;
    public int sol16;
    public int sol17;
    public int sol18;
    public int sol19;
    public int sol20;
    public int lvl11_20;
    
    
    /// <summary>
    /// All fields are ints, so values are copied at construction; later changes to the LevelManager
    /// need a new PlayerData.
    /// </summary>
    public PlayerData (LevelManager player)
    {
        stars = player.starCount;
        gems = player.gemCount;
        diamonds = player.diamondCount;
        sol1 = player.s1;
        sol2 = player.s2;
        sol3 = player.s3;
        sol4 = player.s4;
        sol5 = player.s5;
        sol6 = player.s6;
        sol7 = player.s7;
        sol8 = player.s8;
        sol9 = player.s9;
        sol10 = player.s10;
        sol11 = player.s11;
        sol12 = player.s12;
        sol13 = player.s13;
        sol14 = player.s14;
        sol15 = player.s15;
        sol16 = player.s16;
        sol17 = player.s17;
        sol18 = player.s18;
        sol19 = player.s19;
        sol20 = player.s20;
        lvl11_20 = player.levels11_20;
    }
    
}
