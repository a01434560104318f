/*
 * At Start, this singleton loads every Sprite under two Resources paths into public arrays that
 * other code reads. The arrays stay unset until then.
 */
using UnityEngine;

public class MobLoader : Singleton<MobLoader>
{
    public Sprite[] listMobs;
    public Sprite[] listMobsNew;

    void Start()
    {
        listMobs = Resources.LoadAll<Sprite>("Sprite/mobs");
        listMobsNew = Resources.LoadAll<Sprite>("Sprite/new_mobs");
    }
}
