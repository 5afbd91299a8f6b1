/*
 * Drives the skater by turning up, left and right presses into a jump animation and lane changes.
 * It also checks trigger hits against two fixed syllable sequences, updating score, counters, lit
 * gamebar textures and a progress meter. Start fills both word arrays and launches the countdown
 * coroutine, whose current texture OnGUI draws along with the meter. Each frame, Update moves the
 * object toward the lane chosen by dir. OnTriggerEnter loads gameOver on obstacles and loads
 * victory once a word's syllables are all collected in order.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class player : MonoBehaviour
{
    /// <summary>
    /// These are the outer lane x positions; movement stops once x passes them, which can overshoot
    /// by up to one 0.1 step.
    /// </summary>
    public float leftMax = -2.86f;
    public float rightMax = 2.86f;
    /// <summary>
    /// Update reads this movement state: "left" and "right" head for the centre lane, "more left"
    /// and "more right" head for an outer lane, and "none" stops.
    /// </summary>
    public string dir = "none";
    public GameObject mainObject;
    public GameObject debugger;

    public UnityScript.Lang.Array level2_word;

    /// <summary>
    /// Index of the next syllable expected from level2_word; 5 means the word is done.
    /// </summary>
    private int level2_word_complete = 0;

    public UnityScript.Lang.Array level1_word;

    /// <summary>
    /// Index of the next syllable expected from level1_word; 3 means the word is done.
    /// </summary>
    private int level1_word_complete = 0;

    public GameObject gamebar_ko_texture;
    public Texture gamebar_ko_light;
    public GameObject gamebar_n_texture;
    public Texture gamebar_n_light;
    public GameObject gamebar_ni_texture;
    public Texture gamebar_ni_light;
    public GameObject gamebar_chi_texture;
    public Texture gamebar_chi_light;
    public GameObject gamebar_ha_texture;
    public Texture gamebar_ha_light;


    public GameObject gamebar_wa_texture;
    public Texture gamebar_wa_light;
    public GameObject gamebar_ta_texture;
    public Texture gamebar_ta_light;
    public GameObject gamebar_shi_texture;
    public Texture gamebar_shi_light;

    /// <summary>
    /// Static, so the value outlives scene loads; nothing here resets it, so replays keep adding to
    /// it.
    /// </summary>
    [System.NonSerialized]
    public static int score = 0;

    [System.NonSerialized]
    public static int neonsCollected = 0;

    public GameObject MyScore;
    public GameObject MyNeons;

    public Texture2D countdown_three;
    public Texture2D countdown_two;
    public Texture2D countdown_one;
    public Texture2D countdown_go;
    /// <summary>
    /// The texture OnGUI shows, drawn only while showCountdown is true.
    /// </summary>
    private Texture2D countdown;
    private bool showCountdown = false;

    public AudioClip audio_countdown_san;
    public AudioClip audio_countdown_ni;
    public AudioClip audio_countdown_ichi;
    public AudioClip audio_countdown_go;
    public AudioClip audio_stageclear;


    public Texture2D greenMeter;
    /// <summary>
    /// Meter bar width in pixels; each matched syllable adds 59.2, so five syllables reach 296 and
    /// three reach 177.6.
    /// </summary>
    public float meterProg = 0f;


    public void Start()
    {

        level2_word = new UnityScript.Lang.Array();

        level2_word.Push("ko");
        level2_word.Push("n");
        level2_word.Push("ni");
        level2_word.Push("chi");
        level2_word.Push("ha");

        level1_word = new UnityScript.Lang.Array();
        level1_word.Push("wa");
        level1_word.Push("ta");
        level1_word.Push("shi");

        // The countdown runs alongside Update, which does not check showCountdown, so input and
        // movement work during it.
        StartCoroutine(getReady());
    }
    public void Update()
    {

        if (Input.GetButtonDown("up"))
        {
            // Each press starts its own delayed return to skating, so a quick second jump can be
            // cut short by the first press's coroutine.
            animation.CrossFade("jump");
            StartCoroutine(delayAnimation());
        }

        if (Input.GetButtonDown("left"))
        {
            animation.CrossFade("leftSkate");
            // When off centre to the right, left heads back to centre; exactly at 0 it heads for
            // the left lane; left of centre, dir keeps its old value.
            if (!(transform.position.x <= 0))
            {
                dir = "left";
            }
            if (transform.position.x == 0)
            {
                dir = "more left";
            }
        }


        if (Input.GetButtonDown("right"))
        {
            animation.CrossFade("rightSkate");
            // Mirror of the left case: left of centre heads back to 0, and exactly 0 heads for the
            // right lane.
            if (!(transform.position.x >= 0))
            {
                dir = "right";
            }
            if (transform.position.x == 0)
            {
                dir = "more right";
            }

        }

        Vector3 pos;

        // Steps are 0.1 per frame, not scaled by deltaTime. From x 2.86 it takes about 29 frames
        // to reach or cross 0, after which each frame snaps x to exactly 0, so the == 0 tests
        // above can match on the next press.
        if (dir == "left")
        {
            if (!(transform.position.x <= 0))
            {
                pos = transform.position;
                pos.x -= 0.1f;
                transform.position = pos;
            }
            else
            {
                animation.CrossFade("skating");
                pos = transform.position;
                pos.x = 0;
                transform.position = pos;
            }
        }

        // Keeps stepping every frame until x is at or beyond leftMax; from 0, about 29 steps land
        // near -2.9, just past the limit.
        if (dir == "more left")
        {
            animation.CrossFade("leftSkate");
            if (!(transform.position.x <= leftMax))
            {
                pos = transform.position;
                pos.x -= 0.1f;
                transform.position = pos;
            }
        }


        if (dir == "right")
        {
            if (!(transform.position.x >= 0))
            {
                pos = transform.position;
                pos.x += 0.1f;
                transform.position = pos;
            }
            else
            {
                animation.CrossFade("skating");
                pos = transform.position;
                pos.x = 0;
                transform.position = pos;
            }
        }
        if (dir == "more right")
        {
            animation.CrossFade("rightSkate");
            if (!(transform.position.x >= rightMax))
            {
                pos = transform.position;
                pos.x += 0.1f;
                transform.position = pos;
            }
        }


        // These checks end movement once x has moved past a limit; they reset dir but do not pull
        // x back to the limit.
        if (!(transform.position.x >= leftMax))
        {
            dir = "none";
            animation.CrossFade("skating");
        }
        if (!(transform.position.x <= rightMax))
        {
            dir = "none";
            animation.CrossFade("skating");
        }


    }
    /// <summary>
    /// Returns to the skating loop 1.5 seconds after a jump starts.
    /// </summary>
    public IEnumerator delayAnimation()
    {
        yield return new WaitForSeconds(1.5f);
        animation.CrossFade("skating");
    }


    /// <summary>
    /// Swaps the drawn texture once per second (three, two, one, go), then hides it after four
    /// seconds in total.
    /// </summary>
    public IEnumerator getReady()
    {
        showCountdown = true;
        countdown = countdown_three;
        yield return new WaitForSeconds(1.0f);
        countdown = countdown_two;
        yield return new WaitForSeconds(1.0f);
        countdown = countdown_one;
        yield return new WaitForSeconds(1.0f);
        countdown = countdown_go;
        yield return new WaitForSeconds(1.0f);
        showCountdown = false;
    }


    public void OnGUI()
    {
        // The meter is redrawn every GUI pass from meterProg; the countdown box is 256 by 128,
        // offset from screen centre by 135 left and 100 up.
        GUI.DrawTexture(new Rect(470, 11, meterProg, 30), greenMeter);
        if (showCountdown)
        {
            GUI.Box(new Rect(Screen.width / 2 - 135, Screen.height / 2 - 100, 256, 128), countdown);
        }
    }

    public void OnTriggerEnter(Collider hit)
    {

        // Any obstacle contact loads gameOver; the checks below still run in this same call.
        if (hit.gameObject.tag == "obstacle")
        {
            Application.LoadLevel("gameOver");
        }

        if (hit.gameObject.tag == "neon")
        {
            Debug.Log("progress is now " + meterProg);
            // Each check needs the counter to equal its step and the neon's kana to equal that
            // step's syllable. The checks run in sequence, so after a match the next check
            // compares the following syllable with the same kana. Because the syllables differ,
            // one hit advances this word by at most one step, and a kana out of order matches
            // nothing.
            if (level2_word_complete == 0 && object.Equals(level2_word[level2_word_complete], hit.gameObject.GetComponentInChildren<info>().kana))
            {
                level2_word_complete++;
                score += 100;
                MyScore.guiText.text = score.ToString();

                neonsCollected++;
                MyNeons.guiText.text = neonsCollected.ToString();

                // Swaps this syllable's gamebar slot to its lit texture, after score and neon
                // count have risen by 100 and 1 with their labels refreshed.
                gamebar_ko_texture.guiTexture.texture = gamebar_ko_light;

                meterProg += 59.2f;

            }

            if (level2_word_complete == 1 && object.Equals(level2_word[level2_word_complete], hit.gameObject.GetComponentInChildren<info>().kana))
            {
                level2_word_complete++;
                score += 100;
                MyScore.guiText.text = score.ToString();

                neonsCollected++;
                MyNeons.guiText.text = neonsCollected.ToString();

                gamebar_n_texture.guiTexture.texture = gamebar_n_light;

                meterProg += 59.2f;

            }
            if (level2_word_complete == 2 && object.Equals(level2_word[level2_word_complete], hit.gameObject.GetComponentInChildren<info>().kana))
            {
                level2_word_complete++;
                score += 100;
                MyScore.guiText.text = score.ToString();

                neonsCollected++;
                MyNeons.guiText.text = neonsCollected.ToString();

                gamebar_ni_texture.guiTexture.texture = gamebar_ni_light;

                meterProg += 59.2f;

            }
            if (level2_word_complete == 3 && object.Equals(level2_word[level2_word_complete], hit.gameObject.GetComponentInChildren<info>().kana))
            {
                level2_word_complete++;
                score += 100;
                MyScore.guiText.text = score.ToString();

                neonsCollected++;
                MyNeons.guiText.text = neonsCollected.ToString();

                gamebar_chi_texture.guiTexture.texture = gamebar_chi_light;

                meterProg += 59.2f;

            }
            if (level2_word_complete == 4 && object.Equals(level2_word[level2_word_complete], hit.gameObject.GetComponentInChildren<info>().kana))
            {
                level2_word_complete++;
                score += 100;
                MyScore.guiText.text = score.ToString();

                neonsCollected++;
                MyNeons.guiText.text = neonsCollected.ToString();

                gamebar_ha_texture.guiTexture.texture = gamebar_ha_light;

                meterProg += 59.2f;

            }
            // Checked right after the fifth step, so the hit that collects "ha" loads victory at
            // once.
            if (level2_word_complete == 5)
            {
                Application.LoadLevel("victory");
            }

            // The level1 sequence is checked on every neon hit too, independently of level2, but
            // sharing score, neon count and meterProg.
            if (level1_word_complete == 0 && object.Equals(level1_word[level1_word_complete], hit.gameObject.GetComponentInChildren<info>().kana))
            {
                level1_word_complete++;
                score += 100;
                MyScore.guiText.text = score.ToString();

                neonsCollected++;
                MyNeons.guiText.text = neonsCollected.ToString();

                gamebar_wa_texture.guiTexture.texture = gamebar_wa_light;

                meterProg += 59.2f;

            }

            if (level1_word_complete == 1 && object.Equals(level1_word[level1_word_complete], hit.gameObject.GetComponentInChildren<info>().kana))
            {
                level1_word_complete++;
                score += 100;
                MyScore.guiText.text = score.ToString();

                neonsCollected++;
                MyNeons.guiText.text = neonsCollected.ToString();

                gamebar_ta_texture.guiTexture.texture = gamebar_ta_light;

                meterProg += 59.2f;

            }
            if (level1_word_complete == 2 && object.Equals(level1_word[level1_word_complete], hit.gameObject.GetComponentInChildren<info>().kana))
            {
                level1_word_complete++;
                score += 100;
                MyScore.guiText.text = score.ToString();

                neonsCollected++;
                MyNeons.guiText.text = neonsCollected.ToString();

                gamebar_shi_texture.guiTexture.texture = gamebar_shi_light;

                meterProg += 59.2f;

            }

            // Reached once "wa", "ta" and "shi" have been collected in order.
            if (level1_word_complete == 3)
            {
                Application.LoadLevel("victory");
            }


            // Every neon hit removes the neon, whether or not its kana matched.
            Destroy(hit.gameObject);
        }
    }
}
