/*
 * Builds an endless track from copies of the first prefab, 125 units apart along world z, and
 * never removes any of them. After Start lays three tiles, spawnZ is 375, so Update adds a tile
 * once the player's z passes 0, then 125, then 250, and so on.
 */
using UnityEngine;

public class newtilemanager : MonoBehaviour
{
    public GameObject[] tileprefabs;
    private Transform playerTransformaa;
    private float spawnZ;
    private float tileLength = 125f;
    private int amtilesonscreen = 3;
    void Start()
    {
        playerTransformaa = GameObject.FindGameObjectWithTag("Player").transform;
        for(int i = 0; i < amtilesonscreen; i++)
        {
            SpawnTile();
        }
    }
    void Update()
    {
        if(playerTransformaa.position.z > spawnZ - (amtilesonscreen * tileLength))
        SpawnTile();
    }
    private void SpawnTile(int prefabIndex = -1)
    {
            GameObject go;
            go = Instantiate(tileprefabs[0]) as GameObject;
            go.transform.SetParent(transform);
            go.transform.position = Vector3.forward * spawnZ;
            spawnZ += tileLength;
    }
}
