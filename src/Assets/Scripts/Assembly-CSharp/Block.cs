/*
 * Drives a falling block that the player's bolts can break and that the player can run into. Each
 * frame, Update keeps the block upright and uses BlockFall to set its downward velocity from the
 * GameManager's difficulty level. It also turns the collider off while the GameManager reports a
 * new life, and shows the hits-left text only while the player's gun is on. Bolt triggers go
 * through DamageTaken, which counts hits against DeathNumber and flags the block dead; the next
 * Update then deactivates it. Running into the player deactivates it after a short delay, and hit
 * effects come from ObjectPoolManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Block : MonoBehaviour
{

    GameObject _Block;
    public float GravityScale;
    Rigidbody2D rb;
    public bool freezeRotation;
    public float max = 1f;
    public float speed;
    public float velocity;
    public float NextFall;
    public float FallTime;
    public float Fadespeed = 5f;
    public float FadeTime;

    public TextMesh blockhit;
    public SpriteRenderer sprite;
    public Transform SpawnPointRotation;
    public GameManager _gameController;
    public PlayerController _playerController;
    private Block _block;
    private float Blockhitinfo;

    /// <summary>
    /// Hit counter that starts at 1 and rises by one per bolt; the block dies when it equals
    /// DeathNumber.
    /// </summary>
    private float Damage = 1f;
    public float DeathNumber;
    private float Deathmin = 2f;
    private float Deathmax = 9f;
    /// <summary>
    /// Extra hits added to DeathNumber each time this block dies, picked once in Start.
    /// </summary>
    private float BlockDamage;
    public int scorevalue;

    public int DifficultyLevel = 1;

    public GameObject BlockLivestext;
    public float BlockLivesTextTime;
    public bool DeadBlock;

    public Collider2D _Collider;

    public GameObject BlockExplosion;

    public SpriteRenderer _sprite;

    public CameraShake _CameraShake;

    void Awake()
    {
        // _block is this same component, which Start uses to switch the script off and back on.
        _block = GetComponent<Block>();
    }

    // Use this for initialization
    void Start()
    {
        _block.enabled = false;
        _Collider.enabled = true;
        _block.enabled = true;
        // DeathNumber is written under the "Deathnumber" key and then read back, so the field ends
        // up holding the value it already had.
        PlayerPrefs.GetFloat("Deathnumber", DeathNumber);
        PlayerPrefs.SetFloat("Deathnumber", DeathNumber);
        DeathNumber = PlayerPrefs.GetFloat("Deathnumber", DeathNumber);
        Debug.Log("resetting block script");
        gameObject.SetActive(true);

        // GameObject.Find looks these up by name, so objects named exactly GameController and
        // Player must exist in the scene when Start runs.
        _gameController = GameObject.Find("GameController").GetComponent<GameManager>();
        _playerController = GameObject.Find("Player").GetComponent<PlayerController>();

        freezeRotation = true;
        rb = GetComponent<Rigidbody2D>();
        GetComponent<Rigidbody2D>().velocity = transform.up * 0;

        DeadBlock = false;

        // Random.Range with float bounds returns a value from 2 to 9, and the cast drops the
        // fraction, e.g. 5.7 becomes 5.
        BlockDamage = (int)Random.Range(Deathmin, Deathmax);

        Debug.Log(" gravity scale increase");

    }

    // Update is called once per frame
    void Update()
    {

        if (gameObject.tag == "Block")
        {
            // Rotation is zeroed every frame, which keeps transform.up pointing straight up for
            // the velocity set in BlockFall.
            transform.rotation = Quaternion.Euler(0f, 0f, 0f);

            if (DeadBlock == true)
            {
                // DeathNumber rises by BlockDamage each time the block dies, before it is
                // deactivated, e.g. 4 with a BlockDamage of 3 becomes 7.
                DeathNumber += BlockDamage;
                DeadBlock = false;

                gameObject.SetActive(false);
                Debug.Log("resetting death number");
            }
            
        }
        BlockFall();

        // While the GameManager's NewLife flag is set the collider is off, so the block raises no
        // triggers or collisions; the collider comes back on as soon as the flag clears.
        if (_gameController.NewLife == true)
        {
            _Collider.enabled = false;

        }

        if (_gameController.NewLife == false)
        {
            _Collider.enabled = true;

        }

        if (Input.GetKeyDown("space"))
        {
            GravityScaleIncrease();
            print("space key was pressed");
        }

        // While the gun is off the hits-left text is hidden, except on objects tagged PowerUp,
        // where it is left as it is.
        if (_playerController.GunOn == false)
        {
            // breakable blocks
            if (gameObject.tag == "PowerUp")
            {

            }
            else
            {
                BlockLivestext.SetActive(false);
            }
        }
        if (_playerController.GunOn == true)
        {
            // breakable blocks
            BlockLivestext.SetActive(true);

        }
    }

    void FixedUpdate()
    {
    }

    /// <summary>
    /// Picks a speed from the difficulty level, where the first band whose bound is at least the
    /// level wins; for example, level 5 passes the 3 and 4 bands and takes -0.0315.
    /// </summary>
    public void BlockFall()
    {

        // block falling/time
        if (_gameController.DifficultyLevel <= 3)
        {
            speed = -0.02f;
        }
        else if (_gameController.DifficultyLevel <= 4)
        {
            speed = -0.03f;
        }
        else if (_gameController.DifficultyLevel <= 6)
        {
            speed = -0.0315f;
        }
        else if (_gameController.DifficultyLevel <= 8)
        {
            speed = -0.032f;
        }
        else if (_gameController.DifficultyLevel <= 9)
        {
            speed = -0.0305f;
        }
        else if (_gameController.DifficultyLevel <= 10)
        {
            speed = -0.0265f;
        }
        else if (_gameController.DifficultyLevel <= 11)
        {
            speed = -0.023f;
        }
        else if (_gameController.DifficultyLevel <= 12)
        {
            speed = -0.018f;
        }
        else if (_gameController.DifficultyLevel <= 13)
        {
            speed = -0.016f;
        }
        else if (_gameController.DifficultyLevel <= 14)
        {
            speed = -0.014f;
        }
        else if (_gameController.DifficultyLevel <= 15)
        {
            speed = -0.019f;
        }
        else if (_gameController.DifficultyLevel <= 16)
        {
            speed = -0.018f;
        }
        else if (_gameController.DifficultyLevel <= 17)
        {
            speed = -0.020f;
        }
        else if (_gameController.DifficultyLevel <= 18)
        {
            speed = -0.017f;
        }
        else if (_gameController.DifficultyLevel <= 19)
        {
            speed = -0.0161f;
        }
        else if (_gameController.DifficultyLevel <= 20)
        {
            speed = -0.0151f;
        }
        else if (_gameController.DifficultyLevel <= 21)
        {
            speed = -0.0135f;
        }
        else if (_gameController.DifficultyLevel <= 22)
        {
            speed = -0.013f;
        }
        else if (_gameController.DifficultyLevel <= 23)
        {
            speed = -0.024f;
        }
        else if (_gameController.DifficultyLevel <= 24)
        {
            speed = -0.026f;
        }
        else if (_gameController.DifficultyLevel <= 25)
        {
            speed = -0.0275f;
        }
        else if (_gameController.DifficultyLevel <= 26)
        {
            speed = -0.033f;
        }
        else if (_gameController.DifficultyLevel <= 27)
        {
            speed = -0.035f;
        }
        else if (_gameController.DifficultyLevel <= 28)
        {
            speed = -0.033f;
        }
        else if (_gameController.DifficultyLevel <= 29)
        {
            speed = -0.035f;
        }
        else if (_gameController.DifficultyLevel <= 30)
        {
            speed = -0.033f;
        }

        // Level 25 is set apart from its band, replacing the -0.0275 above with -0.027.
        if (_gameController.DifficultyLevel == 25)
        {
            speed = -0.027f;
        }
        // speed is negative, so the block moves down along transform.up. Dividing by FallTime
        // scales the speed, e.g. a FallTime of 0.5 turns -0.0315 into -0.063 per second, and
        // FallTime must not be zero. Above level 30 no branch matches, so speed keeps its last
        // value.
        GetComponent<Rigidbody2D>().velocity = transform.up * speed / FallTime;
    }

    public void GravityScaleIncrease()
    {
        speed += -0.005f;
        Debug.Log(" Falltime increase");
    }


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Bolt")
        {
            DamageTaken();
            Debug.Log("testing2");
        }


        Debug.Log("trigger touch");
       
    }

   

    void OnCollisionEnter2D(Collision2D coll)
    {
        Debug.Log("block has stopped");
        // Both branches disable the collider and then deactivate the block after a delay, but only
        // for objects tagged Block that hit the player; BlockBreakerDestroy just picks the 0.01 s
        // wait over the 0.3 s one.
        if (_playerController.BlockBreakerDestroy == true)
        {
            if ((coll.gameObject.tag == "Player") && (gameObject.tag == "Block"))
            {
                _Collider.enabled = false;
                StartCoroutine(FadeOut());
                Debug.Log("block faded");
            }
        }
        else
        {
            if ( (coll.gameObject.tag == "Player") && (gameObject.tag == "Block"))
            {
                _Collider.enabled = false;
                StartCoroutine(DeathFadeOut());
            }
        }
    }


    IEnumerator FadeOut()
    {
        yield return new WaitForSeconds(0.01f);
        gameObject.SetActive(false);
    }

    IEnumerator DeathFadeOut()
    {
        yield return new WaitForSeconds(0.3f);
        gameObject.SetActive(false);
    }

    public void DamageTaken()
    {
        Blockhitinfo++;



        if (Damage >= 1)
        {
            Damage += 1;

            _gameController._SFX[0].Play();

            // Shows the hits still needed, e.g. a DeathNumber of 4 and a Damage of 2 display 2.
            blockhit.text = string.Empty + (DeathNumber - Damage);

            Particles();
            Debug.Log("Damage");
        }

        // With a DeathNumber of 4, the third bolt (Damage going 2, 3, 4) kills the block. The
        // score is added here, while deactivation waits for the next Update to see DeadBlock.
        if (Damage == DeathNumber)
        {
            DeadBlock = true;
            _gameController.AddScore(scorevalue);
            blockhit.text = string.Empty ;

            BlockLivestext.SetActive(false);

            Debug.Log("block off dead");
        }
    }

    public void Particles()
    {
        // explosion particle pooling, not destroying
        ObjectPoolManager.PullObject("BlockHit").transform.position = gameObject.transform.position;

    }


}
