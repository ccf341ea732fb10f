using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// A variant that runs between waypoints instead of attacking: a nearby player (within 30) or lost
/// health makes it move at run speed, and it never calls Attack.
/// </summary>
public class DinoDefendAI : MonoBehaviour
{


    public GameObject[] WayPoints;

    /// <summary>
    /// Uses the legacy Animation component, so the clips named Walk, Run and Idle have to exist on
    /// it.
    /// </summary>
    public Animation Anim;
    public NavMeshAgent agent;
    public GameObject Player;
  

    public GameObject DeadBody;

    public GameObject MainCamera;

    public GameObject HealthBar;

    public GameObject ScorePop;
    
    public float HealthInPercent;
    float starterX;
    public int index;

   
    public AudioClip AttackSound;
    public AudioSource Audio;
    public float Timer;
    public float PlayerDist;

    public GameObject Blood;

    public int score;

    public bool AttackToSurvive;
    public bool Togle;
 

    Vector2 sizeDelta = Vector2.zero;
    // Use this for initialization
    void Start()
    {
        Togle = true;
    
        Player = GameObject.FindWithTag("Player");
        AttackToSurvive = false;
        MainCamera = GameObject.FindWithTag("MainCamera");


        WayPoints = new GameObject[30];
        for (int i = 0; i < WayPoints.Length; i++)
        {
            WayPoints[i] = (GameObject.Find("W" + (i + 1)));
        }

        Timer = Random.Range(20, 30);


        // The starting pick excludes the last waypoint; repicks later cover all 30.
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

            // When play begins, the player is fetched again a single time, because the Player tag
            // object may only exist from that point.
            if (GameManager.PlayerAlive && Togle == true)
            {
                Player = GameObject.FindWithTag("Player");
                Togle = false;
            }

            

        }



        // The player distance is updated only while the player is alive, so PlayerDist keeps its
        // last value after death.
        if (GameManager.PlayerAlive) {


             PlayerDist = Vector3.Distance(Player.transform.position, this.transform.position);

            // Calm only when farther than 30 and above 95 percent health; exactly 30 or exactly 95
            // falls to the last branch, which makes it flee.
            if (PlayerDist > 30 && HealthInPercent > 95)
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
            else if (PlayerDist < 30 && HealthInPercent > 95)
            {
                if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer > 10)
                {
                    agent.SetDestination(WayPoints[index].transform.position);
                    Run();

                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer > 10)
                {

                    // Picks again without lowering Timer, so while the player stays near, Timer
                    // stays above 10 and a new waypoint is chosen on every arrival.
                    Run();
                    // not -1, because if index is basically the last pos in array, then its telling it to use that last pos, now no longer sees it because its the end of the array...
                    index = Random.Range(0, WayPoints.Length);
                    agent.SetDestination(WayPoints[index].transform.position);


                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer < 10)
                {
                    Run();
                    // not -1, because if index is basically the last pos in array, then its telling it to use that last pos, now no longer sees it because its the end of the array...
                    index = Random.Range(0, WayPoints.Length);
                    agent.SetDestination(WayPoints[index].transform.position);


                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer < 10)
                {
                    Run();
                    agent.SetDestination(WayPoints[index].transform.position);

                }
            }

            else if (PlayerDist > 30 && HealthInPercent < 95)
            {
                if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer > 10)
                {
                    agent.SetDestination(WayPoints[index].transform.position);
                    Run();

                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer > 10)
                {
                    // Idle lowers Timer by one per second; starting from 25, it takes about 15
                    // seconds of rest before a new waypoint is chosen.
                    Idle();
                    agent.SetDestination(transform.position);

                }

                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer < 10)
                {
                    Run();
                    // not -1, because if index is basically the last pos in array, then its telling it to use that last pos, now no longer sees it because its the end of the array...
                    index = Random.Range(0, WayPoints.Length);
                    agent.SetDestination(WayPoints[index].transform.position);


                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer < 10)
                {
                    Run();
                    agent.SetDestination(WayPoints[index].transform.position);

                }
            }
            else if (PlayerDist < 30 || HealthInPercent < 95)
            {
                if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer > 10)
                {
                    agent.SetDestination(WayPoints[index].transform.position);
                    Run();

                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer > 10)
                {
                    Run();
                    // not -1, because if index is basically the last pos in array, then its telling it to use that last pos, now no longer sees it because its the end of the array...
                    index = Random.Range(0, WayPoints.Length);
                    agent.SetDestination(WayPoints[index].transform.position);


                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) < 10 && Timer < 10)
                {
                    Run();
                    // not -1, because if index is basically the last pos in array, then its telling it to use that last pos, now no longer sees it because its the end of the array...
                    index = Random.Range(0, WayPoints.Length);
                    agent.SetDestination(WayPoints[index].transform.position);


                }
                else if (Vector3.Distance(transform.position, WayPoints[index].transform.position) > 10 && Timer < 10)
                {
                    Run();
                    agent.SetDestination(WayPoints[index].transform.position);

                }
            }
        } else if (GameManager.PlayerAlive == false)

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

        



        
    }

    public void Walk()
    {
        Audio.Stop();
        // Run does not change Timer, so only walking and idling move it toward or away from the
        // threshold of 10.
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
        Timer -= Time.deltaTime;
        agent.speed = 0;
        Anim.Play("Idle");


    }

    public void Death()
    {
        Instantiate(DeadBody, transform.position, transform.rotation);


        // Sets the text on the prefab before instantiating, so the spawned popup shows "+score".
        ScorePop.GetComponentInChildren<ScoreSize>().scoretext.text = ("+" + score.ToString());
        Instantiate(ScorePop, transform.position, transform.rotation);
        Instantiate(Blood, transform.position, transform.rotation);

        GameManager.currentScore += score;
        PlayerPrefs.SetInt("TotalDinoKilled", PlayerPrefs.GetInt("TotalDinoKilled") + 1);


    }
}
