/*
 * Clones the spawn object at this position with no rotation.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Spawner : MonoBehaviour
{
    public GameObject spawn;

    public float spawnTime;

    public void Spawn()
    {
        UnityEngine.Object.Instantiate(spawn, transform.position, Quaternion.identity);
    }

    public void Main()
    {
        // The first spawn comes at once, then one every spawnTime seconds, once Main is called.
        InvokeRepeating("Spawn", 0f, spawnTime);
    }
}
