/*
 * Controls the player. The A and D keys turn it, FixedUpdate sets its forward speed, and each of
 * four attack inputs starts an animation, spawns effects and locks attacks for 7.5 seconds. The
 * object's tag is its state: Player is idle and able to attack or be hurt, Rush marks an attack,
 * Missile a survived hit and Dying the fatal one. Animator floats are held in the par_ fields and
 * copied to the animator every frame; EndAni clears them and restores Player. Other objects are
 * reached by SendMessage: the lives object, the camera and the attack bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scr_RotateMouse : MonoBehaviour
{
    public Rigidbody rigid;

    public GameObject shout;

    public GameObject prop;

    public GameObject slide;

    public GameObject spice;

    public GameObject mis;

    public GameObject cart;

    public float rotationSpeed = 1;

    public float moveSpeed = 3;

    /// <summary>
    /// Counts fixed steps for the surf dash, which sets it to 60. It is decremented before being
    /// checked, so steps 59 to 31 leave velocity untouched, steps 30 to 1 push forward at 45, and
    /// normal moveSpeed resumes from 0.
    /// </summary>
    public float countdown;

    public Animator anim;

    float par_pause;
    float par_bar;
    float par_shout;
    float par_surf;
    float par_mis;
    float par_die;
    float par_win;
    float par_cart;

    float pointer_x;

    bool surflock;

    public AudioClip au_step;

    public GameObject lives;

    float increaserot = 1.15f;

    public GameObject camera;

    /// <summary>
    /// Counts the hits the player can still take. It drops only while at 1 or more, and LifeBack
    /// adds one whenever the score crosses a bonus threshold.
    /// </summary>
    float lifecount = 3;

    bool dead;

    /// <summary>
    /// False from the start of an attack until StrikeAgain runs 7.5 seconds later, so only one
    /// attack can start per cooldown.
    /// </summary>
    bool strikeagain = true;

    public GameObject soundfire;

    public GameObject attackbar;

    public Collider colzcart;

    // Start is called before the first frame update
    void Start()
    {
        rigid = GetComponent<Rigidbody>();

        par_pause = 0;

        par_bar = 0;

        par_shout = 0;

        par_surf = 0;

        par_mis = 0;

        par_die = 0;

        par_win = 0;

        par_cart = 0;

        pointer_x = Input.GetAxis("Mouse X");

        Cursor.visible = false;

        colzcart.enabled = false;

    }

    // Update is called once per frame
    void Update()
    {

        anim.SetFloat("par_pause", par_pause);
        anim.SetFloat("par_bar", par_bar);
        anim.SetFloat("par_shout", par_shout);
        anim.SetFloat("par_surf", par_surf);
        anim.SetFloat("par_mis", par_mis);
        anim.SetFloat("par_die", par_die);
        anim.SetFloat("par_win", par_win);
        anim.SetFloat("par_cart", par_cart);

        if (Input.GetKey("escape"))
        {
            Application.Quit();
        }



    }



    void FixedUpdate()
    {

        countdown--;

        if (countdown >= 1f && countdown <= 30f)
        {
            rigid.velocity = transform.forward * 45;
        }

        if (Input.GetKey("a"))
        {
            // Turns by 2.5 degrees per fixed step, so the turn rate does not depend on frame rate.
            rigid.rotation = Quaternion.Euler(rigid.rotation.eulerAngles + new Vector3(0, -2.5f, 0));
        }

        if (Input.GetKey("d"))
        {
            rigid.rotation = Quaternion.Euler(rigid.rotation.eulerAngles + new Vector3(0, 2.5f, 0));
        }


        if (countdown <= 0f)
        {
            countdown = 0f;
            rigid.velocity = transform.forward * moveSpeed;
        }

        if (countdown <= 0f && lifecount <= -1)
        {
            countdown = 0f;
            rigid.velocity = transform.forward * 0;
        }

        if (Input.GetButton("ActA") || Input.GetKey("up"))
        {

            // An attack can only start from the idle Player tag. Setting Rush blocks the other
            // attacks and the damage checks in OnCollisionEnter until EndAni restores Player.
            if (gameObject.tag == "Player" && strikeagain)
            {
                par_shout = 1;
                gameObject.tag = "Rush";
                strikeagain = false;
                StartCoroutine(StrikeAgain());

                Instantiate(soundfire, transform.position + transform.forward, transform.rotation);

                attackbar.SendMessage("Fired");

            }

        }

        // && binds tighter than ||, so the ActX button alone enters this block; the inner check is
        // what ties that path to the tag and the cooldown. The ActB and ActY blocks below work the
        // same way.
        if (Input.GetButton("ActX") || Input.GetKey("left") && gameObject.tag == "Player" && strikeagain)
        {
            if (gameObject.tag == "Player" && strikeagain)
            {
                surflock = true;
                // Starts the dash sequence traced at the countdown field.
                countdown = 60f;
                par_surf = 1;
                gameObject.tag = "Rush";
                strikeagain = false;
                StartCoroutine(StrikeAgain());
                Instantiate(soundfire, transform.position + transform.forward, transform.rotation);
                attackbar.SendMessage("Fired");
            }
        }


        if (Input.GetButton("ActB") || Input.GetKey("right") && gameObject.tag == "Player" && strikeagain)
        {

            if (gameObject.tag == "Player" && strikeagain)
            {
                par_bar = 1;
                strikeagain = false;
                gameObject.tag = "Rush";
                StartCoroutine(StrikeAgain());
                Instantiate(soundfire, transform.position + transform.forward, transform.rotation);
                attackbar.SendMessage("Fired");
            }
        }


        if (Input.GetButton("ActY") || Input.GetKey("down") && gameObject.tag == "Player" && strikeagain)
        {
            if (gameObject.tag == "Player" && strikeagain)
            {

                par_cart = 1;
                colzcart.enabled = true;
                strikeagain = false;
                gameObject.tag = "Rush";
                StartCoroutine(StrikeAgain());

                Instantiate(soundfire, transform.position + transform.forward, transform.rotation);

                attackbar.SendMessage("Fired");

                // The cart is spawned 5 units below the player and 2.15 ahead, then parented to
                // the player so it moves and turns with it.
                GameObject spawnz = Instantiate(cart, transform.position + (transform.up * (-5)) + (transform.forward * 2.15f), transform.rotation);
                spawnz.transform.parent = transform;

            }

        }



    }

    void OnCollisionEnter(Collision col)
    {

        // Once the tag switches to Missile, the fatal branch below cannot also run in the same
        // collision. Starting from 3, the hits at 3, 2 and 1 each cost a life, and only the fourth
        // contact, at 0, kills.
        if (col.gameObject.tag == "Enemy" && gameObject.tag == "Player" && lifecount >= 1)
        {
            Instantiate(soundfire, transform.position + transform.forward, transform.rotation);
            gameObject.tag = "Missile";
            par_mis = 1;
            surflock = true;

            lifecount--;

            lives.SendMessage("DecreaseLife");
        }

        if (col.gameObject.tag == "Enemy" && gameObject.tag == "Player" && lifecount <= 0)
        {

            // The Dying tag freezes enemies it touches and keeps every attack disabled. Setting
            // dead makes the next EndAni load the score scene, and Death is sent to the camera
            // object.
            gameObject.tag = "Dying";
            par_die = 1;

            moveSpeed = 0;

            surflock = true;

            dead = true;

            camera.SendMessage("Death");

        }

        if (col.gameObject.tag == "Barrier")
        {
            // par_pause stays at 1 only while the player touches a Barrier; OnCollisionExit clears
            // it.
            par_pause = 1;
        }



    }

    void OnCollisionExit(Collision col)
    {

        if (col.gameObject.tag == "Barrier")
        {
            par_pause = 0;
        }

    }

    public void Step()
    {

        AudioSource au = GetComponent<AudioSource>();
        au.Play();

    }


    /// <summary>
    /// Clears every action flag at once so the animator leaves its action states. It also hides the
    /// cart collider and gives back the Player tag, which re-enables attacks and damage.
    /// </summary>
    public void EndAni()
    {
        par_bar = 0;
        par_shout = 0;
        par_surf = 0;
        par_mis = 0;
        par_cart = 0;

        surflock = false;

        colzcart.enabled = false;

        gameObject.tag = "Player";




        // dead is set only by the fatal collision.
        if (dead)
        {
            SceneManager.LoadScene("S-MT_4SCORE");
        }


    }

    /// <summary>
    /// The spawn helpers place each prefab relative to the player's facing: the prop 12 ahead and 1
    /// to the left, the spicer and the missile 5 ahead, and the shout and the slide 1 ahead.
    /// </summary>
    public void PrefabProp()
    {


        Instantiate(prop, transform.position + (transform.forward * 12) + (transform.right * -1f), transform.rotation);


    }

    public void PrefabShout()
    {
        Instantiate(shout, transform.position + transform.forward, transform.rotation);
    }

    public void PrefabSpicer()
    {
        Instantiate(spice, transform.position + (transform.forward * 5), transform.rotation);
    }

    public void Sliding()
    {
        Instantiate(slide, transform.position + transform.forward * 1, transform.rotation);
    }

    public void Launch() {
        Instantiate(mis, transform.position + (transform.forward * 5), transform.rotation);
    }


    public void Die()
    {

        SceneManager.LoadScene("S-MT_4SCORE");

    }

    public void LifeBack() {
        lifecount = lifecount + 1;
    }

    /// <summary>
    /// Plays the win animation, sets the player's speed to 1.75, and WinClock loads the second
    /// cutscene 5 seconds later.
    /// </summary>
    public void DeathClock() {
        par_win = 1;

        StartCoroutine(WinClock());
        moveSpeed = 1.75f;

    }

    IEnumerator WinClock()
    {

        yield return new WaitForSeconds(5);

        SceneManager.LoadScene("S-MT_3pt5CUTSCENE2");

    }

    /// <summary>
    /// Ends the attack cooldown and sends Reload to the attack bar, pairing the Fired message sent
    /// when the attack began.
    /// </summary>
    IEnumerator StrikeAgain()
    {


        yield return new WaitForSeconds(7.5f);

        strikeagain = true;

        attackbar.SendMessage("Reload");


    }




}
