/*
 * Plain data class with byte Idx, int Def and ulong Price auto-properties.
 */
using UnityEngine;

public class RzHelmet
{
    public byte Idx { get; set; }
    public int Def { get; set; }
    public ulong Price { get; set; }
}
