/*
 * Drives one dinosaur through a NavMeshAgent. It patrols among scene waypoints named W1 to W30 and
 * rests near each one for a while. It chases and attacks the object tagged Player once the player
 * comes near or its hitpoints drop. Each frame Update chooses a case from the static
 * GameManager.PlayerAlive flag, the player distance and the EnemyHealth hitpoints, then calls
 * Walk, Run, Attack or Idle, which set the animation, the agent speed and the patrol Timer. Death
 * spawns corpse, score popup and blood prefabs and adds to the score and the kill count.
 */
using UnityEngine;
using UnityEngine.AI;

public class DinoAI : MonoBehaviour {


    public GameObject[] WayPoints;

    public Animator Anim;
  

    public NavMeshAgent agent;
    public GameObject Player;


    public GameObject DeadBody;

    public GameObject ScorePop;
    
    /// <summary>
    /// Position in WayPoints of the current patrol target.
    /// </summary>
    public int index;

   
    public AudioClip AttackSound;
    public AudioSource Audio;
    /// <summary>
    /// Patrol clock. Idle drains it at one per second and Walk refills it at 0.2 per second. The
    /// value 10 separates resting at a waypoint from moving on.
    /// </summary>
    public float Timer;
    public float minPlayerDist;
    public float attackdistance;
    public EnemyHealth _health;  

    public GameObject Blood;

    public int score;
    public float DamageToPlayer = 1;
    public float Walkspeed;
    public float Runspeed;
    public bool AttackToSurvive;
    /// <summary>
    /// True until Update has re-found the player and enabled the MapMarker once.
    /// </summary>
    public bool Togle;
    // Use this for initialization
    void Start () {
        Togle = true;
        Player = GameObject.FindWithTag("Player");
        AttackToSurvive = false;
     
        // Update reads whatever slot index points to, so the scene needs objects named W1 through
        // W30.
        WayPoints = new GameObject[30];
        for (int i = 0; i < WayPoints.Length; i++)
        {
            WayPoints[i] = (GameObject.Find("W" + (i + 1)));
        }

        // The int overload yields 20 to 29. Starting at 25, the dinosaur idles 15 seconds at its
        // first waypoint before Timer drops under 10 and it picks a new one.
        Timer = Random.Range(20, 30);


        // The int overload excludes its upper bound, so the first target is W1 to W29. Later picks
        // use the full length.
        index = Random.Range(0, WayPoints.Length - 1);


    }

    internal void Awake()
    {
     
    }

    // Update is called once per frame
    void Update()
    {


        // Looks up the GameManager by name every frame, so an object with that exact name must
        // exist.
        if (GameObject.Find("GameManager").GetComponent<GameManager>().GamePanel.activeSelf)
        {

            // Runs once per dinosaur after the player is alive. It refreshes the Player reference
            // and turns on the map marker.
            if(GameManager.PlayerAlive && Togle == true)
            {
                Player = GameObject.FindWithTag("Player");
                GetComponent<MapMarker>().enabled = true;
                Togle = false;
            }
         

           

        }

        



        if (GameManager.PlayerAlive == false )
        {

           


            // Four patrol cases from waypoint distance (10 units) and Timer (10): far with Timer
            // above 10 walks on, near with Timer above 10 idles, near with Timer below 10 picks a
            // random waypoint, and far with Timer below 10 keeps walking. When either value is
            // exactly 10, no case matches and the previous destination and speed carry over.
            if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer > 10)
            {
                agent.SetDestination(WayPoints[index].transform.position);
                Walk();

            }
            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer > 10)
            {
                Idle();
                // Targeting its own position halts path following while idling.
                agent.SetDestination(transform.position);

            }

            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer < 10)
            {
                Walk();
                // not -1, because if index is basically the last pos in array, then its telling it to use that last pos, now no longer sees it because its the end of the array...

                index = Random.Range(0, WayPoints.Length );
                agent.SetDestination(WayPoints[index].transform.position);

            }
            else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer < 10)
            {
                Walk();
                agent.SetDestination(WayPoints[index].transform.position);

            }


        }



        else
        {


            // Player must be set by now, because this distance is read every frame while the
            // player is alive.
            float PlayerDist = Vector3.Distance(Player.transform.position, this.transform.position);

            // Beyond minPlayerDist and with hitpoints over 95, it ignores the player and only
            // patrols.
            if (PlayerDist > minPlayerDist && _health.hitpoints > 95)
            {
               

                if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer > 10)
                {
                    agent.SetDestination(WayPoints[index].transform.position);
                    Walk();

                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer > 10)
                {
                    Idle();
                  
                    

                    agent.SetDestination(transform.position);

                }

                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer < 10)
                {
                    Walk();
                    // not -1, because if index is basically the last pos in array, then its telling it to use that last pos, now no longer sees it because its the end of the array...
                    index = Random.Range(0, WayPoints.Length);
                    agent.SetDestination(WayPoints[index].transform.position);


                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer < 10)
                {
                    Walk();
                    agent.SetDestination(WayPoints[index].transform.position);

                }




            }

            else if (PlayerDist > minPlayerDist && _health.hitpoints < 95 )
            {



                // Once hurt, it chases even from far away. Beyond attackdistance it runs; within
                // that range it stops and attacks, with the destination kept on the player.
                if (PlayerDist > attackdistance)
                {
                   
                    agent.SetDestination(Player.transform.position);

                    Run();

                }
                else
                {

                    agent.SetDestination(Player.transform.position);
                    Attack();
                }


            }

            else if (PlayerDist < minPlayerDist || _health.hitpoints < 95 )
            {



                // The same chase-or-attack choice applies when the player is close. At exactly 95
                // hitpoints and beyond minPlayerDist, none of the three branches match.
                if (PlayerDist > attackdistance)
                {
           
                    agent.SetDestination(Player.transform.position);

                    Run();

                }
                else
                {

                    agent.SetDestination(Player.transform.position);
                    Attack();
                }


            }

        }
    }

    /// <summary>
    /// Stops any attack sound. Walking restores Timer at a fifth of the rate Idle drains it, so 5
    /// seconds of walking adds 1.
    /// </summary>
    public void Walk()
    {
        Audio.Stop();
        Timer += Time.deltaTime * 0.2f;
        Anim.Play("Walk");
        agent.speed = Walkspeed;
    }
    /// <summary>
    /// Leaves Timer unchanged, so chasing does not affect the patrol clock.
    /// </summary>
    public void Run()
    {
        Anim.Play("Run");
        agent.speed = Runspeed;
        Audio.Stop();
    }


    /// <summary>
    /// Speed 0 holds it in place while it turns toward the player. The attack clip restarts only
    /// after the previous play has finished.
    /// </summary>
    public void Attack()
    {
        Anim.Play("Attack");

        agent.speed = 0;


        transform.LookAt(Player.transform.position);

        if (!Audio.isPlaying)
        {
            Audio.clip = AttackSound;
            Audio.Play();
        }

        // DamageToPlayer is dealt per second in range, whatever the frame rate.
        Player.GetComponent<playercontroller>().hitpoints -= DamageToPlayer * Time.deltaTime;





    }
    /// <summary>
    /// A Timer of 12 drops below 10 after about 2 seconds of idling.
    /// </summary>
    public void Idle()
    {
        Timer -= Time.deltaTime;
        agent.speed = 0;
        Anim.Play("Idle");


    }

    public void Death()
    {
        Instantiate(DeadBody, transform.position, transform.rotation);


        // The text is written on ScorePop before Instantiate, so the new copy shows "+score", such
        // as "+50" for a score of 50.
        ScorePop.GetComponentInChildren<ScoreSize>().scoretext.text = ("+" + score.ToString());
        Instantiate(ScorePop, transform.position, transform.rotation);

        Instantiate(Blood, transform.position, transform.rotation);

        // Adds to the static session score and to the persistent TotalDinoKilled count.
        GameManager.currentScore += score;
        PlayerPrefs.SetInt("TotalDinoKilled", PlayerPrefs.GetInt("TotalDinoKilled") + 1);

    }
}
