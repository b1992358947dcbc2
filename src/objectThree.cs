/*
 * Keeps a rolling run of six tiles spaced 2.247 units apart along world z. Start lays two copies
 * of prefab 0 and four random ones. Update then appends one tile and destroys the oldest whenever
 * the player gets far enough ahead. activeTiles stays in spawn order, so index 0 is the oldest
 * tile.
 */
using System.Collections.Generic;
using UnityEngine;

public class objectThree : MonoBehaviour
{
    public GameObject[] tileprefabs;
    
    private Transform playerTransforms;
    private float spawnZ;
    private List<GameObject> activeTiles;
    private int lastPrefabIndex = 0;
    private float tileLenght = 2.247f;
    private int numberOfTIlesOnScreen = 6;
    private float safeZone = 7f;
    private void Start()
    {
        activeTiles = new List<GameObject>();
        playerTransforms = GameObject.FindGameObjectWithTag("Player").transform;
        for(int a = 0;  a < numberOfTIlesOnScreen; a++)
        {
            if(a<2)
            {
                SpawnTile(0);
            }
            else
            {
                SpawnTile(-1);
            }
        }
    }
    private void Update()
    {
        // After Start, spawnZ is 13.482, so the first swap comes once the player's z passes 7.
        // Each swap raises that point by 2.247.
        if(playerTransforms.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
        {
            SpawnTile(-1);
            DeleteTile();
        }
    }
    private void SpawnTile(int prefabIndex = -1)
    {
        GameObject go;
        if (prefabIndex == -1)
        {
            go = Instantiate(tileprefabs[RandomPrefabIndex()]);
        }
        else
        {
            go = Instantiate(tileprefabs[prefabIndex]);
        }
        go.transform.SetParent(transform);
        go.transform.position = Vector3.forward * spawnZ;
        spawnZ += tileLenght;
        activeTiles.Add(go);
    }
    private void DeleteTile()
    {
        Destroy(activeTiles[0]);
        activeTiles.RemoveAt(0);
    }
    private int RandomPrefabIndex()
    {
        if (tileprefabs.Length <= 1)
            return 0;
        int randomIndex = lastPrefabIndex;
        // Rerolls until the pick differs from the last random pick, so one random pick never
        // repeats the one before it. lastPrefabIndex starts at 0, so the first random tile is
        // never prefab 0.
        while(randomIndex == lastPrefabIndex)
        {
            randomIndex = Random.Range(0, tileprefabs.Length);
        }
        lastPrefabIndex = randomIndex;
        return randomIndex;
    }
}
