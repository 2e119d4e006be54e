/*
 * Runs the timed spawning of pooled blocks and pickups. Every frame Update reads the GameManager's
 * DifficultyLevel, looks up the block and power-up wave gaps for that level, and checks four
 * independent timers against Time.time. When a timer is due, it calls SpawnBlocks, SpawnPowerUps,
 * SpawnGwap or SpawnUltimateGwap and sets the next due time. Each spawn method picks one of six
 * spawn-point arrays by difficulty band, draws one random index, and pulls named objects from
 * ObjectPoolManager onto those points. Blocks fill every point except the drawn one, while the
 * other spawners place a single object on it.
 */
using UnityEngine;

public class BlockSpawner : MonoBehaviour
{

	#region variables

	/// <summary>
	/// Spawn-point sets, one per difficulty band, indexed directly by the spawn methods. Each wave
	/// uses a single set, and an empty array makes its band spawn nothing because the loops never
	/// run.
	/// </summary>
	public Transform[] SpawnPoints;
    public Transform[] SpawnPoints1;
    public Transform[] SpawnPoints2;
    public Transform[] SpawnPoints3;
    public Transform[] SpawnPoints4;
	public Transform[] SpawnPoints5;
	/// <summary>
	/// Absolute Time.time at which the next block wave is due; after each wave Update moves it to
	/// the current time plus Timebetweenwaves.
	/// </summary>
	[Space(10)]
    public float timeToSpawn;
    /// <summary>
    /// Seconds between block waves. Update rewrites it every frame from the difficulty table, so
    /// for any difficulty up to 30 the Inspector value is replaced.
    /// </summary>
    public float Timebetweenwaves;

    /// <summary>
    /// Absolute due time of the next power-up. It starts at its Inspector value, so a value of 0
    /// spawns one on the first frame.
    /// </summary>
    [Space(10)]
    public float PoweruptimeToSpawn;
    /// <summary>
    /// Gap between power-ups. Difficulties 2 to 4 and above 30 do not set it, so it keeps whatever
    /// value it last had.
    /// </summary>
    public float PowerupTimebetweenwaves;

    /// <summary>
    /// Due time of the next gwap. After each gwap it becomes Time.time plus a random gap between
    /// GwapMin and GwapMax.
    /// </summary>
    [Space(10)]
    public float GwaptimeToSpawn;
	public float GwapTimebetweenwaves;
	public float GwapMinTime;
	public float GwapMaxTime;
    /// <summary>
    /// Bounds, in seconds, of the random gap between gwap spawns; Random.Range on floats can return
    /// either bound.
    /// </summary>
    public float GwapMin;
    public float GwapMax;

    /// <summary>
    /// Gap, due time and random bounds for the ultimate gwap, which is placed only in
    /// SpawnUltimateGwap's difficulty-4-or-lower band.
    /// </summary>
    public float ultimateGwapTimebetweenwaves;
    public float UltimateGwaptimeToSpawn;
    public float UltimateGwapMin;
    public float UltimateGwapMax;

    [Space(10)]
    private Block _block;
	/// <summary>
	/// Replaced in Start by a lookup on the object name GameController. Its DifficultyLevel and its
	/// four power-up level thresholds drive every choice in this class.
	/// </summary>
	public GameManager _gameControllers;
    /// <summary>
    /// The spawn logic reads the GameManager's DifficultyLevel, not this field.
    /// </summary>
    public int DifficultyLevel = 1;
	private bool FallTime;

	#endregion

	void Start ()
	{
        // A due time of 0 makes the first block wave spawn on the first Update, because Time.time
        // is never below 0.
        timeToSpawn = 0;
        Timebetweenwaves = 0f;
        // GameObject.Find returns null when no active object has this name, and the GetComponent
        // call then throws. The scene therefore needs an active GameController object that carries
        // a GameManager.
        _gameControllers = GameObject.Find("GameController").GetComponent<GameManager>();
        // Only Blockscale uses this reference, and it holds whichever Block instance Unity finds
        // first.
        _block = FindObjectOfType<Block>();
    }

	// Update is called once per frame
	void Update ()
	{
		// Difficulty table: the first matching branch sets the block gap and, in most branches,
		// the power-up gap, in seconds. It runs before the timers, so a level change applies from
		// the next scheduled spawn. For example, difficulty 10 falls through to the <= 10 branch,
		// giving blocks every 1.2 s and power-ups every 9 s. Values above 30 match no branch and
		// leave both gaps as they were.
		if (_gameControllers.DifficultyLevel < 2)
		{
			Timebetweenwaves = 1.3f;
			PowerupTimebetweenwaves = 10f;
			Debug.Log("block spawn level 3");
		}

		else if (_gameControllers.DifficultyLevel <= 4)
		{
			// Difficulties 2 to 4 change only the block gap. The power-up gap stays as the
			// difficulty-below-2 branch or the Inspector left it.
			Timebetweenwaves = 1.5f;
			Debug.Log("block spawn level <= 4");
		}

		else if (_gameControllers.DifficultyLevel <= 6)
		{
			Timebetweenwaves = 1.4f;
			PowerupTimebetweenwaves = 10f;
			Debug.Log("block spawn level <= 6");
		}

		else if (_gameControllers.DifficultyLevel <= 8)
		{
			Timebetweenwaves = 1.3f;
			PowerupTimebetweenwaves = 8f;
			Debug.Log("block spawn level <= 8");
		}
		else if (_gameControllers.DifficultyLevel <= 9)
		{
			Timebetweenwaves = 1.4f;
			PowerupTimebetweenwaves = 11f;
			Debug.Log("block spawn level <= 9");
		}

		else if (_gameControllers.DifficultyLevel <= 10)
		{
			Timebetweenwaves = 1.2f;
			PowerupTimebetweenwaves = 9f;
			Debug.Log("block spawn level <= 10");
		}

		else if (_gameControllers.DifficultyLevel <= 11)
		{
			Timebetweenwaves = 1.3f;
			PowerupTimebetweenwaves = 11f;
			Debug.Log("block spawn level <= 11");
		}

		else if (_gameControllers.DifficultyLevel <= 12)
		{
			Timebetweenwaves = 1.6f;
			PowerupTimebetweenwaves = 12f;
			Debug.Log("block spawn level <= 12");
		}

		else if (_gameControllers.DifficultyLevel <= 13)
		{
			Timebetweenwaves = 1.55f;
			PowerupTimebetweenwaves = 10f;
			Debug.Log("block spawn level <= 13");
		}

		else if (_gameControllers.DifficultyLevel <= 14)
		{
			Timebetweenwaves = 1.6f;
			PowerupTimebetweenwaves = 9f;
			Debug.Log("block spawn level <= 14");
		}

		else if (_gameControllers.DifficultyLevel <= 15)
		{
			Timebetweenwaves = 1.55f;
			PowerupTimebetweenwaves = 11f;
			Debug.Log("block spawn level <= 15");
		}

		else if (_gameControllers.DifficultyLevel <= 16)
		{
			Timebetweenwaves = 1.5f;
			PowerupTimebetweenwaves = 13f;
			Debug.Log("block spawn level <= 16");
		}

		else if (_gameControllers.DifficultyLevel <= 17)
		{
			Timebetweenwaves = 2f;
			PowerupTimebetweenwaves = 14f;
			Debug.Log("block spawn level <= 17");
		}

		else if (_gameControllers.DifficultyLevel <= 18)
		{
			Timebetweenwaves = 2.2f;
			PowerupTimebetweenwaves = 11f;
			Debug.Log("block spawn level <= 18");
		}

		else if (_gameControllers.DifficultyLevel <= 19)
		{
			Timebetweenwaves = 1.5f;
			PowerupTimebetweenwaves = 10f;
			Debug.Log("block spawn level <= 19");
		}

		else if (_gameControllers.DifficultyLevel <= 20)
		{
			Timebetweenwaves = 1.4f;
			PowerupTimebetweenwaves = 12f;
			Debug.Log("block spawn level <= 20");
		}

		else if (_gameControllers.DifficultyLevel <= 21)
		{
			Timebetweenwaves = 1.35f;
			PowerupTimebetweenwaves = 13f;
			Debug.Log("block spawn level <= 21");
		}

		else if (_gameControllers.DifficultyLevel <= 22)
		{
			Timebetweenwaves = 1.3f;
			PowerupTimebetweenwaves = 14f;
			Debug.Log("block spawn level <= 22");
		}

		else if (_gameControllers.DifficultyLevel <= 23)
		{
			Timebetweenwaves = 1.4f;
			PowerupTimebetweenwaves = 12f;
			Debug.Log("block spawn level <= 23");
		}

		else if (_gameControllers.DifficultyLevel <= 24)
		{
			Timebetweenwaves = 1.15f;
			PowerupTimebetweenwaves = 14f;
			Debug.Log("block spawn level <= 24");
		}

		else if (_gameControllers.DifficultyLevel <= 25)
		{
			Timebetweenwaves = 1.1f;
			PowerupTimebetweenwaves = 13f;
			Debug.Log("block spawn level <= 25");
		}

		else if (_gameControllers.DifficultyLevel <= 26)
		{
			Timebetweenwaves = 1f;
			PowerupTimebetweenwaves = 12f;
			Debug.Log("block spawn level <= 26");
		}

		else if (_gameControllers.DifficultyLevel <= 27)
		{
			Timebetweenwaves = 0.8f;
			PowerupTimebetweenwaves = 11f;
			Debug.Log("block spawn level <= 27");
		}

		else if (_gameControllers.DifficultyLevel <= 28)
		{
			Timebetweenwaves = 0.7f;
			PowerupTimebetweenwaves = 10f;
			Debug.Log("block spawn level <= 28");
		}

		else if (_gameControllers.DifficultyLevel <= 29)
		{
			Timebetweenwaves = 0.85f;
			PowerupTimebetweenwaves = 11f;
			Debug.Log("block spawn level <= 29");
		}

		else if (_gameControllers.DifficultyLevel <= 30)
		{
			Timebetweenwaves = 0.9f;
			PowerupTimebetweenwaves = 9f;
			Debug.Log("block spawn level <= 30");
		}

		// Block timer. The next due time is measured from the current frame rather than from the
		// old due time, so a late frame delays every later wave. With a 1.5 s gap and the check
		// passing at 10.02 s, the next wave is due at 11.52 s.
		if (Time.time >= timeToSpawn)
        {	
            SpawnBlocks();
            timeToSpawn = Time.time + Timebetweenwaves;
            Debug.Log("block spawns");
        }

        // Power-up timer, rescheduled the same way with PowerupTimebetweenwaves.
        if (Time.time >= PoweruptimeToSpawn)
        {
            SpawnPowerUps();
            PoweruptimeToSpawn = Time.time + PowerupTimebetweenwaves;
            Debug.Log("power up spawns");
        }

        if (Time.time >= GwaptimeToSpawn)
        {
            SpawnGwap();
            GwaptimeToSpawn = Random.Range(GwapMinTime, GwapMaxTime);
            // The next gwap is due at Time.time plus a fresh random gap. For example, GwapMin 5
            // and GwapMax 10 at time 20 give a due time anywhere from 25 to 30.
            GwapTimebetweenwaves = Random.Range(GwapMin, GwapMax);
            GwaptimeToSpawn = Time.time +  GwapTimebetweenwaves;
			Debug.Log("gwap spawn random");
		}

        if (Time.time >= UltimateGwaptimeToSpawn)
        {
            // The ultimate gwap's gap is drawn before spawning. Above difficulty 4
            // SpawnUltimateGwap places nothing, but the timer is still reset, so it keeps cycling
            // without spawns.
            ultimateGwapTimebetweenwaves = Random.Range(UltimateGwapMin, UltimateGwapMax);
            SpawnUltimateGwap();
            UltimateGwaptimeToSpawn = Time.time + ultimateGwapTimebetweenwaves;
        }
    }
    
	/// <summary>
	/// Spawns one row of blocks. It picks the spawn-point set and pooled block name by difficulty
	/// band, draws one index as the gap, and moves a pulled block onto every other point. The bands
	/// end at 4, 9, 12, 15, 20, 24 and 30, and difficulties 13 to 15 reuse SpawnPoints2 with
	/// BlockLevel3v2. Above 30 nothing spawns.
	/// </summary>
	private void SpawnBlocks()
	{
		if (_gameControllers.DifficultyLevel <= 4)
		{
			// Integer RandomRange excludes its upper bound, so with 5 points the empty index is 0
			// to 4 and exactly 4 blocks are placed.
			int Nothing = Random.RandomRange(0, SpawnPoints.Length - 0);
			for (int i = 0; i < SpawnPoints.Length; i++)
			{
				if (Nothing != i)
				{
					// Only the position is set here; every other property of the object comes as
					// PullObject returns it.
					ObjectPoolManager.PullObject("BlockLevel1").transform.position = SpawnPoints[i].position;
					Debug.Log("spawn level 1 blocks");
				}
			}
		}

		else if (_gameControllers.DifficultyLevel <= 9)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints1.Length - 0);
			for (int i = 0; i < SpawnPoints1.Length; i++)
			{
				if (Nothing != i)
				{
					ObjectPoolManager.PullObject("BlockLevel2").transform.position = SpawnPoints1[i].position;
					Debug.Log("spawn level 2 blocks");
				}
			}
		}

		else if (_gameControllers.DifficultyLevel <= 12)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints2.Length - 0);
			for (int i = 0; i < SpawnPoints2.Length; i++)
			{
				if (Nothing != i)
				{
					ObjectPoolManager.PullObject("BlockLevel3").transform.position = SpawnPoints2[i].position;
					Debug.Log("spawn level 3 blocks");
				}
			}
		}

		else if (_gameControllers.DifficultyLevel <= 15)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints2.Length - 0);
			for (int i = 0; i < SpawnPoints2.Length; i++)
			{
				if (Nothing != i)
				{
					ObjectPoolManager.PullObject("BlockLevel3v2").transform.position = SpawnPoints2[i].position;
					Debug.Log("spawn level 3 blocks");
				}
			}
		}

		else if (_gameControllers.DifficultyLevel <= 20)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints3.Length - 0);
			for (int i = 0; i < SpawnPoints3.Length; i++)
			{
				if (Nothing != i)
				{
					ObjectPoolManager.PullObject("BlockLevel4").transform.position = SpawnPoints3[i].position;
					Debug.Log("spawn level 4 blocks");
				}
			}
		}

		else if (_gameControllers.DifficultyLevel <= 24)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints4.Length - 0);
			for (int i = 0; i < SpawnPoints4.Length; i++)
			{
				if (Nothing != i)
				{
					ObjectPoolManager.PullObject("BlockLevel5").transform.position = SpawnPoints4[i].position;
					Debug.Log("spawn level 5 blocks");
				}
			}
		}
		else if (_gameControllers.DifficultyLevel <= 30)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints5.Length - 0);
			for (int i = 0; i < SpawnPoints5.Length; i++)
			{
				if (Nothing != i)
				{
					ObjectPoolManager.PullObject("BlockLevel6").transform.position = SpawnPoints5[i].position;
					Debug.Log("spawn level 6 blocks");
				}
			}
		}
	}
	/// <summary>
	/// Places one power-up on a random point of the set for the current band. These bands end at 4,
	/// 7, 14, 19, 24 and 30, and the point is drawn independently of the block gap. The item is the
	/// first of Minime, Gunme, Bigme and Blockbreaker whose GameManager level threshold is at or
	/// above the difficulty. For example, with MiniMeLevel 3 and GunMeLevel 6, difficulty 5 gets
	/// Gunme. Past every threshold it falls back to Blockbreaker.
	/// </summary>
	public void SpawnPowerUps()
	{                                                                             
		if (_gameControllers.DifficultyLevel <= 4)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints.Length - 0);
			for (int i = 0; i < SpawnPoints.Length; i++)
			{
				// Only the drawn index matches, so at most one power-up is placed per call; the
				// returns just end the loop early.
				if (Nothing == i)
				{
					if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
					{
						ObjectPoolManager.PullObject("Minime").transform.position = SpawnPoints[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
					{
						ObjectPoolManager.PullObject("Gunme").transform.position = SpawnPoints[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
					{
						ObjectPoolManager.PullObject("Bigme").transform.position = SpawnPoints[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
					{
						ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints[i].position;
						return;
					}
					// Reached only when the difficulty is above all four thresholds.
					ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints[i].position;
					Debug.Log(" power up spawn <= 3 ");
				}
			}
		}

		else if (_gameControllers.DifficultyLevel <= 7)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints1.Length - 0);
			for (int i = 0; i < SpawnPoints1.Length; i++)
			{
				if (Nothing == i)
				{
					if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
					{
						ObjectPoolManager.PullObject("Minime").transform.position = SpawnPoints1[i].position;
							return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
					{
						ObjectPoolManager.PullObject("Gunme").transform.position = SpawnPoints1[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
					{
						ObjectPoolManager.PullObject("Bigme").transform.position = SpawnPoints1[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
					{
						ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints1[i].position;
						return;
					}
					ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints1[i].position;
					Debug.Log(" power up spawn <= 5 ");
				}
			}
		}

		else if (_gameControllers.DifficultyLevel <= 14)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints2.Length - 0);
			for (int i = 0; i < SpawnPoints2.Length; i++)
			{
				if (Nothing == i)
				{
					if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
					{
						ObjectPoolManager.PullObject("Minime").transform.position = SpawnPoints2[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
					{
						ObjectPoolManager.PullObject("Gunme").transform.position = SpawnPoints2[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
					{
						ObjectPoolManager.PullObject("Bigme").transform.position = SpawnPoints2[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
					{
						ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints2[i].position;
						return;
					}
					ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints2[i].position;
					Debug.Log(" power up spawn <= 11");
				}
			}
		}

		else if (_gameControllers.DifficultyLevel <= 19)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints3.Length - 0);
			for (int i = 0; i < SpawnPoints3.Length; i++)
			{
				if (Nothing == i)
				{
					if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
					{
						ObjectPoolManager.PullObject("Minime").transform.position = SpawnPoints3[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
					{
						ObjectPoolManager.PullObject("Gunme").transform.position = SpawnPoints3[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
					{
						ObjectPoolManager.PullObject("Bigme").transform.position = SpawnPoints3[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
					{
						ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints3[i].position;
						return;
					}
					ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints3[i].position;
					Debug.Log(" power up spawn <= 17 ");
				}
			}
		}

		else if (_gameControllers.DifficultyLevel <= 24)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints4.Length - 0);
			for (int i = 0; i < SpawnPoints4.Length; i++)
			{
				if (Nothing == i)
				{
					if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
					{
						ObjectPoolManager.PullObject("Minime").transform.position = SpawnPoints4[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
					{
						ObjectPoolManager.PullObject("Gunme").transform.position = SpawnPoints4[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
					{
						ObjectPoolManager.PullObject("Bigme").transform.position = SpawnPoints4[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
					{
						ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints4[i].position;
						return;
					}
					ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints4[i].position;
					Debug.Log(" power up spawn <= 25 ");
				}
			}
		}

		else if (_gameControllers.DifficultyLevel <= 30)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints5.Length - 0);
			for (int i = 0; i < SpawnPoints5.Length; i++)
			{
				if (Nothing == i)
				{
					if (_gameControllers.DifficultyLevel <= _gameControllers.MiniMeLevel)
					{
						ObjectPoolManager.PullObject("Minime").transform.position = SpawnPoints5[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.GunMeLevel)
					{
						ObjectPoolManager.PullObject("Gunme").transform.position = SpawnPoints5[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BigMeLevel)
					{
						ObjectPoolManager.PullObject("Bigme").transform.position = SpawnPoints5[i].position;
						return;
					}
					else if (_gameControllers.DifficultyLevel <= _gameControllers.BlockBreakerLevel)
					{
						ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints5[i].position;
						return;
					}
					ObjectPoolManager.PullObject("Blockbreaker").transform.position = SpawnPoints5[i].position;
					Debug.Log(" power up spawn <= 26 ");
				}
			}
		}
	}
    /// <summary>
    /// Places one object from the Lockets pool on a random point of the band's set. Its bands end
    /// at 4, 7, 12, 18, 25 and 30, which differ from the block bands. At difficulty 8, for
    /// instance, blocks use SpawnPoints1 while the gwap uses SpawnPoints2.
    /// </summary>
    public void SpawnGwap()
    {
        if (_gameControllers.DifficultyLevel <= 4)
        {
            int Nothing = Random.RandomRange(0, SpawnPoints.Length - 0);
            for (int i = 0; i < SpawnPoints.Length; i++)
            {
                if (Nothing == i)
                {
                    ObjectPoolManager.PullObject("Lockets").transform.position = SpawnPoints[i].position;
                    Debug.Log("spawn level 1 blocks");
                }
            }
        }

        else if (_gameControllers.DifficultyLevel <= 7)
        {
            int Nothing = Random.RandomRange(0, SpawnPoints1.Length - 0);
            for (int i = 0; i < SpawnPoints1.Length; i++)
            {
                if (Nothing == i)
                {
                    ObjectPoolManager.PullObject("Lockets").transform.position = SpawnPoints1[i].position;
                    Debug.Log("spawn level 2 gwap");
                }
            }
        }

        else if (_gameControllers.DifficultyLevel <= 12)
        {
            int Nothing = Random.RandomRange(0, SpawnPoints2.Length - 0);
            for (int i = 0; i < SpawnPoints2.Length; i++)
            {
                if (Nothing == i)
                {
                    ObjectPoolManager.PullObject("Lockets").transform.position = SpawnPoints2[i].position;
                    Debug.Log("spawn level 3 gwap");
                }
            }
        }

        else if (_gameControllers.DifficultyLevel <= 18)
        {
            int Nothing = Random.RandomRange(0, SpawnPoints3.Length - 0);
            for (int i = 0; i < SpawnPoints3.Length; i++)
            {
                if (Nothing == i)
                {
                    ObjectPoolManager.PullObject("Lockets").transform.position = SpawnPoints3[i].position;
                    Debug.Log("spawn level 3 gwap");
                }
            }
        }

        else if (_gameControllers.DifficultyLevel <= 25)
        {
            int Nothing = Random.RandomRange(0, SpawnPoints4.Length - 0);
            for (int i = 0; i < SpawnPoints4.Length; i++)
            {
                if (Nothing == i)
                {
                    ObjectPoolManager.PullObject("Lockets").transform.position = SpawnPoints4[i].position;
                    Debug.Log("spawn level 5 gwap");
                }
            }
        }

		else if (_gameControllers.DifficultyLevel <= 30)
		{
			int Nothing = Random.RandomRange(0, SpawnPoints5.Length - 0);
			for (int i = 0; i < SpawnPoints5.Length; i++)
			{
				if (Nothing == i)
				{
					ObjectPoolManager.PullObject("Lockets").transform.position = SpawnPoints5[i].position;
					Debug.Log("spawn level 6 gwaps");
				}
			}
		}
		
	}
    /// <summary>
    /// Has a single band, so an UltimateLocket appears only while the difficulty is 4 or lower, on
    /// one random point of SpawnPoints.
    /// </summary>
    public void SpawnUltimateGwap()
    {
        if (_gameControllers.DifficultyLevel <= 4)
        {
            int Nothing = Random.RandomRange(0, SpawnPoints.Length - 0);
            for (int i = 0; i < SpawnPoints.Length; i++)
            {
                if (Nothing == i)
                {
                    ObjectPoolManager.PullObject("UltimateLocket").transform.position = SpawnPoints[i].position;
                    Debug.Log("spawnultimate");
                }
            }
        }
	}
	    
    /// <summary>
    /// Forwards to the Block found in Start, so it needs a Block to have existed when Start ran.
    /// </summary>
    void Blockscale()
    {
        _block.GravityScaleIncrease();
        Debug.Log("block increase");
    }

    /// <summary>
    /// Moves the pending block wave 0.005 s earlier; for example, a due time of 12.000 becomes
    /// 11.995. Update sets a fresh due time at the next wave, so repeated calls add up only between
    /// waves.
    /// </summary>
    public void SpawnTimeIncrease()
    {
        timeToSpawn -= 0.005f;
    }

    /// <summary>
    /// Sets the block gap to 3.45 s only at difficulty exactly 2. Update reassigns Timebetweenwaves
    /// from its table at the top of every frame, before the block timer reads it.
    /// </summary>
    public void SpawnTimeBetweenWavesIncrease()
    {
        if (_gameControllers.DifficultyLevel == 2)
        {
            Timebetweenwaves = 3.45f;
            Debug.Log("Timebetweenwaves = 3.45f");
        }
    }
}           
