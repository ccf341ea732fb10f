/*
 * Patrols waypoints W1 to W30 and chases the Player through a NavMeshAgent, using fixed numbers.
 * It reacts to the player within 20 units or when HealthInPercent falls below 95. It runs toward
 * the player beyond 15 units and attacks within that range, with walking and running speeds of 4
 * and 8. Walk, Run, Attack and Idle set the animation, the speed and the patrol Timer. Death
 * records the score in the persistent TotalScore key and counts the kill.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class DinoAI2: MonoBehaviour
{


    public GameObject[] WayPoints;

    public Animator Anim;

    public float AttackDistace;

    public float StopDistance;


    public NavMeshAgent agent;
    public GameObject Player;
  

    public GameObject DeadBody;

    public GameObject MainCamera;

    public GameObject ScorePop;
    
    /// <summary>
    /// Compared with 95 in Update to decide between patrolling and chasing.
    /// </summary>
    public float HealthInPercent;
    float starterX;
    /// <summary>
    /// Position in WayPoints of the current patrol target.
    /// </summary>
    public int index;

   
    public AudioClip AttackSound;
    public AudioSource Audio;
    /// <summary>
    /// Patrol clock: Idle lowers it by one per second and Walk raises it by 0.2 per second. The
    /// value 10 decides whether to rest or move on.
    /// </summary>
    public float Timer;
    public float PlayerDist;

    public GameObject Blood;

    public int score;

    public bool AttackToSurvive;

    Vector2 sizeDelta = Vector2.zero;
    // Use this for initialization
    void Start()
    {
        // Found only here and never re-found, so the player object must already exist when Start
        // runs.
        Player = GameObject.FindWithTag("Player");
        AttackToSurvive = false;
        MainCamera = GameObject.FindWithTag("MainCamera");


        // Update indexes into this array every frame, so the scene needs objects named W1 through
        // W30.
        WayPoints = new GameObject[30];
        for (int i = 0; i < WayPoints.Length; i++)
        {
            WayPoints[i] = (GameObject.Find("W" + (i + 1)));
        }

        // The int overload yields 20 to 29, so at least 10 seconds of idling pass at the first
        // waypoint.
        Timer = Random.Range(20, 30);


        // The upper bound is excluded, so the first target is W1 to W29.
        index = Random.Range(0, WayPoints.Length - 1);


    }

    internal void Awake()
    {
     
    }

    // Update is called once per frame
    void Update()
    {


        if (GameObject.Find("GameManager").GetComponent<GameManager>().GamePanel.activeSelf)
        {

            if (MainCamera.GetComponent<RaycastTodedect>().detected)
            {

            }
            else if (!MainCamera.GetComponent<RaycastTodedect>().detected)
            {

            }

        }

        // Read every frame before the alive check, so Player must stay non-null.
        PlayerDist = Vector3.Distance(Player.transform.position, this.transform.position);



        if (GameManager.PlayerAlive)
        {
            // Farther than 20 units and above 95 percent health, it patrols. The four cases use 10
            // units of waypoint distance and a Timer of 10, and exact values of 10 match none.
            if (PlayerDist > 20 && HealthInPercent > 95) 
            {

                if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer > 10)
                {
                    agent.SetDestination(WayPoints[index].transform.position);
                    Walk();

                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer > 10)
                {
                    // Idles and clears its path while Timer drains toward 10.
                    Idle();
                    agent.SetDestination(transform.position);

                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer < 10)
                {
                    Walk();
                    // Uses the full length here, so any of W1 to W30 can be chosen, including the
                    // current one.
                    index = Random.Range(0, WayPoints.Length);
                    agent.SetDestination(WayPoints[index].transform.position);

                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer < 10)
                {
                    Walk();
                    agent.SetDestination(WayPoints[index].transform.position);

                }

                }
                else if (PlayerDist > 20 && HealthInPercent < 95) 
                {

                
               
            

                    // Inside this branch PlayerDist is already over 20, so this test always holds
                    // and the dinosaur runs rather than attacks.
                    if (PlayerDist > 15)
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
                else if (PlayerDist < 20 || HealthInPercent < 95)
                {
                       

                        // Reached when the player is within 20 units or health is below 95. At a
                        // distance of 18 it runs; at 12 it attacks.
                        if (PlayerDist > 15)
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
              } else if (GameManager.PlayerAlive == false)
                {

                // With no live player it only patrols, using the same four waypoint cases.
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
                    index = Random.Range(0, WayPoints.Length );
                    agent.SetDestination(WayPoints[index].transform.position);


                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer < 10)
                {
                    Walk();
                    agent.SetDestination(WayPoints[index].transform.position);

                }

            }


        
    }

    public void Walk()
    {
        Audio.Stop();
        // Walking for 10 seconds raises Timer by 2.
        Timer += Time.deltaTime * 0.2f;
        Anim.Play("Walk");
        agent.speed = 4;
    }
    public void Run()
    {
        Anim.Play("Run");
        agent.speed = 8;
        Audio.Stop();
    }


    /// <summary>
    /// Speed 0 holds it in place while LookAt turns it toward the player each frame. The attack
    /// clip restarts only once the previous play has ended.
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





    }
    public void Idle()
    {
        // A Timer of 11.5 falls below 10 after 1.5 seconds of idling.
        Timer -= Time.deltaTime;
        agent.speed = 0;
        Anim.Play("Idle");


    }

    /// <summary>
    /// Spawns the corpse, a score popup and blood at the dinosaur's position and rotation.
    /// </summary>
    public void Death()
    {
        Instantiate(DeadBody, transform.position, transform.rotation);


        // The text is set on ScorePop before copying, so the popup reads "+score".
        ScorePop.GetComponentInChildren<ScoreSize>().scoretext.text = ("+" + score.ToString());
        Instantiate(ScorePop, transform.position, transform.rotation);
        Instantiate(Blood, transform.position, transform.rotation);
        // Missing keys read as 0, so the first kill stores its score and a kill count of 1.
        PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + score);
        PlayerPrefs.SetInt("TotalDinoKilled", PlayerPrefs.GetInt("TotalDinoKilled") + 1);


    }
}
