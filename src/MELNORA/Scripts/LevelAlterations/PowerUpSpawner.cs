/*
 * Spawns pooled pickups on a timer. Update compares Time.time with the next scheduled spawn, calls
 * SpawnPowerUps, and schedules the next spawn Timebetweenwaves seconds later. SpawnPowerUps picks
 * one random spawn point and chooses a pool by this object's tag, or by
 * GameManager.DifficultyLevel against the per-power-up level thresholds. Other code can shorten
 * the timing through the two public decrease methods.
 */
using UnityEngine;
using UnityEngine.UI;

//SCRIPT IN CHARGE OF SPAWNING ALL POWERUPS IN GAME
public class PowerUpSpawner : MonoBehaviour
{
    public Transform[] SpawnPoints;

    /// <summary>
    /// Absolute game time in seconds for the next spawn, so by default the first spawn comes 2
    /// seconds after play starts.
    /// </summary>
    public float timeToSpawn = 2f;
    public float Timebetweenwaves = 1f;

    public float LocketMinTime;
    public float LocketMaxTime;
    public float LocketMin;
    public float LocketMax;

    public GameObject FalligBlock;

    Block _block;

    public GameManager _gameControllers;

    bool FallTime = false;

    void Start()
    {
        _gameControllers = FindObjectOfType<GameManager>();
        FalligBlock = GameObject.FindGameObjectWithTag("Block");
        _block = FindObjectOfType<Block>();
    }
    void Update()
    {
        if (Time.time >= timeToSpawn)
        {
            SpawnPowerUps();
            //LOCKET SPAWNERS PICK A RANDOM TIME BETWEEN WAVES
            if (gameObject.tag == "LocketCurrency")
            {
                // The gap actually used comes from Timebetweenwaves, because the next line
                // reschedules timeToSpawn from it. For example, a gap of 1.5 at Time.time 10 puts
                // the next spawn at 11.5.
                timeToSpawn = Random.Range(LocketMinTime, LocketMaxTime);
                Timebetweenwaves = Random.Range(LocketMin, LocketMax);
            }
            timeToSpawn = Time.time + Timebetweenwaves;
        }
    }

    //USES RANDOM RANGE TO CHOOSE A SPAWNPOINT FROM SPAWNPOINT ARRAY. THEN A TAG COMPARISON BETWEEN LEVELS AND BEHAVIOUR TO SPAWN THE RIGHT POWER UP
    public void SpawnPowerUps()
    {

        // The integer upper bound is exclusive, so the index is always in range. With an empty
        // array the loop below does not run and nothing spawns.
        int SpawnPointsIndex = Random.Range(0, SpawnPoints.Length);

        for (int i = 0; i < SpawnPoints.Length; i++)
        {

            if (SpawnPointsIndex == i)
            {
                if (gameObject.tag == "LocketCurrency")
                {
                    GameObject PowerUp = ObjectPoolManager.PullObject("Lockets");
                    PowerUp.transform.position = SpawnPoints[i].position;
                }
                else if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
                {
                    GameObject PowerUp = ObjectPoolManager.PullObject("Minime");
                    PowerUp.transform.position = SpawnPoints[i].position;
                }
                else if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
                {
                    GameObject PowerUp = ObjectPoolManager.PullObject("Gunme");
                    PowerUp.transform.position = SpawnPoints[i].position;
                }
                else if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
                {
                    GameObject PowerUp = ObjectPoolManager.PullObject("Bigme");
                    PowerUp.transform.position = SpawnPoints[i].position;
                }
                else if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
                {
                    GameObject PowerUp = ObjectPoolManager.PullObject("PowerUp");
                    PowerUp.transform.position = SpawnPoints[i].position;
                }
                else
                {
                    GameObject PowerUp = ObjectPoolManager.PullObject("PowerUp");
                    PowerUp.transform.position = SpawnPoints[i].position;
                    Debug.Log(" power up spawn");
                }
            }
        }
    }
    void PowerUpscale()
    {
        Debug.Log("block increase");

    }

    //INCREASES SPAWN RATE OVER TIME
    public void PowerUpSpawnTimeIncrease()
    {
        timeToSpawn -= 0.05f;
    }
    public void PowerUpSpawnTimeBetweenWavesIncrease()
    {
        // No lower bound is kept; once the gap reaches zero or less, Update spawns on every frame.
        Timebetweenwaves -= 0.05f;
    }

}
