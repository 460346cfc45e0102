/*
 * Drives an enemy that walks toward the player, varies its speed by distance, sometimes strafes
 * sideways, and reacts to hits by the hitter's tag. Its own tag holds the hit state: Enemy means
 * it can be hit and scored, and Hit blocks further scoring until EndAnim restores Enemy. Scoring
 * hits set par_fall and send a score message to the score object. DeathClock starts a five-frame
 * delay before DeathClock2 stops the enemy for good.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scr_MovetoEnemy2 : MonoBehaviour
{

    public Rigidbody rigid;

    public Transform player;
    
    public float movespeed = 1.5f;

    public Animator anim2;

    float par_fall;
    float par_die;

    private bool alive = true;

    /// <summary>
    /// Counts Update frames, not seconds, once DeathClock sets collapse. Starting from 5, it
    /// reaches 0 on the fifth frame, which fires DeathClock2.
    /// </summary>
    float collapsing = 5;

    public Collider col;
    public Renderer rend;

    public AudioClip au_hit;

    public GameObject score;

    bool tofront;

    bool collapse;

    // Start is called before the first frame update
    void Start()
    {
        rigid = GetComponent<Rigidbody>();
              
    }

    // Update is called once per frame
    void Update()
    {
        

        if (collapse)
        {
            collapsing--;
        }

        if (collapsing <= 0 && collapse)
        {
            collapse = false;
            collapsing = 0;
            DeathClock2();
        }

        anim2.SetFloat("par_fall", par_fall);
        anim2.SetFloat("par_die", par_die);

        if (alive)
        {
            if (gameObject.tag == "Enemy")
            {

                // Strafes only while tofront is set and the enemy sits between 45 and 90 degrees
                // off the player's facing. The sign of the player's x position picks the side; at
                // x exactly 0 neither branch runs and the velocity is left as it was.
                if (tofront && Vector3.Angle(player.forward, transform.position - player.position) > 45 && Vector3.Angle(player.forward, transform.position - player.position) < 90)
                {
                    if (player.position.x < 0)
                    {
                        rigid.velocity = transform.right * 8;
                    }

                    if (player.position.x > 0)
                    {
                        rigid.velocity = transform.right * -8;
                    }

                }


            }
        }

    }

    void FixedUpdate()
    {

        if (alive)
        {
            // In FixedUpdate, Time.deltaTime gives the fixed step. With a 0.02 s step and
            // movespeed 1.5, the enemy moves 0.03 units per step.
            float movestep = movespeed * Time.deltaTime;

            transform.position = Vector3.MoveTowards(transform.position, player.position, movestep);

            transform.LookAt(player);

            float distance = Vector3.Distance(transform.position, player.transform.position);

            // The distance bands overlap and run in order, so later checks override earlier ones.
            // At 80, speed is drawn from 0.25 to 1.5 and tofront turns on. At 72, the 70–85 band
            // turns tofront on, but the 50–75 band turns it off again. As a result, tofront ends
            // true only from 75 up to 85 and between 30 and 45. At exactly 100, 75 or 50, no speed
            // band matches and movespeed keeps its last value.
            if (distance > 100)
            {
                movespeed = Random.Range(0.05f, 2.75f);

                tofront = false;

            }

            if (distance < 100 && distance > 75)
            {
                movespeed = Random.Range(0.25f, 1.5f);

            }

            if (distance < 85 && distance > 70)
            {
                tofront = true;
            }


            if (distance < 75 && distance > 50)
            {
                movespeed = Random.Range(0.5f, 1);

                tofront = false;
            }


            if (distance < 50)
            {
                movespeed = Random.Range(1.5f, 2.25f);

                tofront = false;

            }


            if (distance < 45 && distance > 30)
            {

                tofront = true;
            }


            if (distance < 20)
            {

                tofront = false;
            }

        }

    }



    void OnTriggerEnter(Collider col2)
    {

        if (col2.gameObject.tag == "Fire")
        {
            if (gameObject.tag == "Enemy")
            {
                // Switching the tag to Hit means later hits see a non-Enemy tag and neither score
                // nor push again until EndAnim sets Enemy back. Fire sends NewScore2 (600 points),
                // Rush sends NewScore3 (800) and Shockwave sends NewScore1 (400); Blast knocks the
                // enemy back without scoring.
                gameObject.tag = "Hit";
                rigid.velocity = transform.forward * -250;
                par_fall = 1;


                score.SendMessage("NewScore2");

            }

        }

        if (col2.gameObject.tag == "Rush")
        {
            if (gameObject.tag == "Enemy")
            {
                gameObject.tag = "Hit";
                rigid.velocity = transform.forward * -175;
                par_fall = 1;

                score.SendMessage("NewScore3");


            }

        }

        if (col2.gameObject.tag == "Shockwave")

        {
            if (gameObject.tag == "Enemy")
            {

                gameObject.tag = "Hit";
                rigid.velocity = transform.forward * -125;
                par_fall = 1;

                score.SendMessage("NewScore1");


            }
        }

        // A Missile-tagged collider only pushes the enemy back; the player object takes this tag
        // when it is hurt. The tag stays Enemy, so the enemy can still be scored.
        if (col2.gameObject.tag == "Missile")
        {
            if (gameObject.tag == "Enemy")
            {

                rigid.velocity = transform.forward * -90;

            }


        }

        if (col2.gameObject.tag == "Blast")
        {
            if (gameObject.tag == "Enemy")
            {
                gameObject.tag = "Hit";
                rigid.velocity = transform.forward * -150;
                par_fall = 1;

            }

        }

        // A Dying-tagged collider freezes this enemy's animator; the player takes that tag on its
        // fatal hit.
        if (col2.gameObject.tag == "Dying")
        {
            

            {
                anim2.enabled = false;
            }



        }

    }


    void OnCollisionEnter(Collision col2)
    {

        // A physical collision with a Rush object knocks the enemy back whatever its current tag,
        // and awards no score.
        if (col2.gameObject.tag == "Rush")
        {
            gameObject.tag = "Hit";
            rigid.velocity = transform.forward * -125;
            par_fall = 1;
        }

        if (col2.gameObject.tag == "Barrier")

        {
            if (gameObject.tag == "Hit")
            {
                rigid.AddForce(transform.forward * 10);
            }

        }

    }


    /// <summary>
    /// Restores the hittable state. It sets the tag back to Enemy, turns the fall animation off,
    /// and re-enables the collider that DeathClock2 disables.
    /// </summary>
    public void EndAnim()
    {
        gameObject.tag = "Enemy";
        par_fall = 0;

        col.enabled = true;

    }

    public void HitSFX() {
        AudioSource au = GetComponent<AudioSource>();
        au.Play();
    }

    public void DeathClock() {
        collapse = true;
    }

    /// <summary>
    /// Ends the enemy. With alive false, FixedUpdate stops moving it and the strafe in Update no
    /// longer runs, while par_die keeps being fed to the animator.
    /// </summary>
    public void DeathClock2()
    {
        AudioSource au = GetComponent<AudioSource>();
        au.Play();
        
        par_die = 1;
        alive = false;

        col.enabled = false;
        

    }

    public void EndLife() {

        anim2.enabled = false;
    }



}
