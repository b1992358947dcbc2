/*
 * Keeps an endless track in front of the chosen ball. Start places two tiles end to end along
 * world z, 125 units apart from z 42.6. Each frame the transform of the ball picked by the saved
 * "BallStatus" value is compared with the z of the oldest tile. Once the ball is 150 units past
 * it, a random prefab is placed at the far end and the oldest tile is destroyed, so two tiles
 * exist between frames. A new tile never reuses the previous prefab when more than one is
 * assigned.
 */
using System.Collections.Generic;
using UnityEngine;

public class TIleManager : MonoBehaviour
{
    /// <summary>
    /// Tile prefabs to pick from; an empty array makes the first spawn throw on the index, so at
    /// least one must be assigned.
    /// </summary>
    public GameObject[] tileprefabs;

    /// <summary>
    /// BallStatus 1 to 5 selects yellow, red, pink, blue and green, in that order, which is not the
    /// field order; only the selected transform is read, so the others may stay unassigned.
    /// </summary>
    public Transform yellowtransform;
    public Transform redtransform;
    public Transform bluetransform;
    public Transform pinktransform;
    public Transform greenTransform;

    /// <summary>
    /// BallStatus 6 to 10 selects buyone to buyfive, and 11 to 17 selects buysix to buytwelve
    /// below.
    /// </summary>
    public Transform buyoneTransform;
    public Transform buytwoTransform;
    public Transform buythreeTransform;
    public Transform buyfourTransform;
    public Transform buyfiveTransform;

    public Transform buysixTransform;
    public Transform buysevenTransform;
    public Transform buyeightTransform;
    public Transform buynineTransform;
    public Transform buytenTransform;
    public Transform buyelevenTransform;
    public Transform buytwelveTransform;

    /// <summary>
    /// BallStatus 18 to 23 selects these six.
    /// </summary>
    public Transform highscoreOneTransform;
    public Transform highscoreTwoTransform;
    public Transform highscoreThreeTransform;
    public Transform highscoreFourTransform;
    public Transform highscoreFiveTransform;
    public Transform highscoreSixTransform;

    /// <summary>
    /// BallStatus 24 to 26 selects these three.
    /// </summary>
    public Transform CrystalCollectOneTransform;
    public Transform CrystalCollectTwoTransform;
    public Transform CrystalCollectThreeTransform;


    /// <summary>
    /// BallStatus 27 to 32 selects ChallengeOne to ChallengeSix.
    /// </summary>
    public Transform ChallengeOne;
    public Transform ChallengeTwo;
    public Transform ChallengeThree;
    public Transform ChallengeFour;
    public Transform ChallengeFive;
    public Transform ChallengeSix;






    /// <summary>
    /// Read only in Start, so changing BallStatus mid-scene changes nothing; it is 0 when unset,
    /// and 0 or any value outside 1 to 32 follows no ball, so no tiles spawn after the first two.
    /// </summary>
    int playerTransformstatus;





    /// <summary>
    /// World z of the next tile; after each spawn it is one tileLenght past the newest tile.
    /// </summary>
    private float spawnZ = 42.6f;
   
    /// <summary>
    /// Distance between neighbouring tile positions along z.
    /// </summary>
    private float tileLenght = 125;
    /// <summary>
    /// Tile count kept alive, since every later spawn is paired with one delete.
    /// </summary>
    private int numberOfTIlesOnScreen = 2;
    /// <summary>
    /// How far along z the ball must pass the oldest tile's position before that tile is replaced.
    /// </summary>
    private float safeZone = 150;
    /// <summary>
    /// Live tiles, oldest first; index 0 is the next to be deleted.
    /// </summary>
    private List<GameObject> activeTiles;

    /// <summary>
    /// Starts at 0, so with two or more prefabs the first tile is never prefab 0.
    /// </summary>
    private int lastPrefabIndex = 0;

    // Start is called before the first frame update
    void Start()
    {
        // Created before spawning because SpawnTile appends to it.
        activeTiles = new List<GameObject>();
        playerTransformstatus = PlayerPrefs.GetInt("BallStatus");
        for (int i = 0; i<numberOfTIlesOnScreen; i++)
        {
                // After both passes tiles sit at 42.6 and 167.6 and spawnZ is 292.6.
                SpawnTile(-1);       
        }
    }


    // Update is called once per frame
    void Update()
    {
        PlayerTransformSelector();
    }

    /// <summary>
    /// All 32 branches run the same test on a different transform; the status is one value, so at
    /// most one branch matches and at most one tile is swapped per frame.
    /// </summary>
    void PlayerTransformSelector()
    {
        if (playerTransformstatus == 1)
        {
            // spawnZ minus two tile lengths is the oldest tile's z, so this fires when the ball
            // passes that z plus 150: with tiles at 42.6 and 167.6 it fires above z 192.6, and
            // next above 317.6.
            if (yellowtransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                // Spawning first keeps the list non-empty when DeleteTile removes index 0.
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 2)
        {
            if (redtransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 3)
        {
            if (pinktransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 4)
        {
            if (bluetransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 5)
        {
            if (greenTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }


        if (playerTransformstatus == 6)
        {
            if (buyoneTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 7)
        {
            if (buytwoTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 8)
        {
            if (buythreeTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 9)
        {
            if (buyfourTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 10)
        {
            if (buyfiveTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }



        if (playerTransformstatus == 11)
        {
            if (buysixTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 12)
        {
            if (buysevenTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 13)
        {
            if (buyeightTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 14)
        {
            if (buynineTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 15)
        {
            if (buytenTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 16)
        {
            if (buyelevenTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 17)
        {
            if (buytwelveTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 18)
        {
            if (highscoreOneTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 19)
        {
            if (highscoreTwoTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 20)
        {
            if (highscoreThreeTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 21)
        {
            if (highscoreFourTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 22)
        {
            if (highscoreFiveTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 23)
        {
            if (highscoreSixTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 24)
        {
            if (CrystalCollectOneTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 25)
        {
            if (CrystalCollectTwoTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 26)
        {
            if (CrystalCollectThreeTransform.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 27)
        {
            if (ChallengeOne.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }

        if (playerTransformstatus == 28)
        {
            if (ChallengeTwo.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 29)
        {
            if (ChallengeThree.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 30)
        {
            if (ChallengeFour.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 31)
        {
            if (ChallengeFive.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }
        if (playerTransformstatus == 32)
        {
            if (ChallengeSix.position.z - safeZone > (spawnZ - numberOfTIlesOnScreen * tileLenght))
            {
                SpawnTile(-1);
                DeleteTile();
            }
        }





    }


    /// <summary>
    /// Places a tile at spawnZ and records it; -1 picks a random prefab, and any other value must
    /// be a valid index.
    /// </summary>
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

        // SetParent keeps the world position and the next line then sets it, so the tile ends at x
        // 0, y 0, z spawnZ under this object.
        go.transform.SetParent(transform);
        go.transform.position = Vector3.forward * spawnZ;
        spawnZ += tileLenght;

        activeTiles.Add(go);
    }

    /// <summary>
    /// Removes the oldest tile; it needs a non-empty list, which holds because each call follows a
    /// spawn.
    /// </summary>
    private void DeleteTile()
    {
        // Destroy takes effect later in the frame, while RemoveAt drops the reference at once.
        Destroy(activeTiles[0]);
        activeTiles.RemoveAt(0);
    }

    /// <summary>
    /// Returns an index different from the previous one, e.g. with three prefabs and last 1 it
    /// returns 0 or 2.
    /// </summary>
    private int RandomPrefabIndex()
    {
        // With one prefab the loop below could never draw a different index, so 0 is returned
        // without it.
        if (tileprefabs.Length <= 1)
        {
            return 0;
        }
        

       // Starting equal to the last index forces at least one draw.
       int randomIndex = lastPrefabIndex;

        while(randomIndex == lastPrefabIndex)
        {
            // The int overload excludes the upper bound, so draws span 0 to Length - 1; each
            // repeats the last with chance 1/Length.
            randomIndex = Random.Range(0, tileprefabs.Length);
        }

        lastPrefabIndex = randomIndex;
        return randomIndex;

    }

   
}
