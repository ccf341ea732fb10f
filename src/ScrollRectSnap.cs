using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Snaps a horizontal button carousel so the button nearest the centre comes to rest there, and
/// reports the chosen index through SelectGun.
/// </summary>
public class ScrollRectSnap : MonoBehaviour
{
    public RectTransform panel;// panel object containing buttons
    public Button[] bttn;// buttons object
    public RectTransform center;// get our buttons center buy axies in 2D peranet

    public int StartButton;//the button index that will be start at. don't forget to start from 0

    private float[] distance; // this object Array will help us to calculate the button positon relative to center to find the distance since
    private bool dragging = false;// this bool will check is player is drag our scrollview
    private int bttnDistance;// will use to calculate button gap between each of them
    private int minButtonNum; // will be assigned when are checking our nearest buttons from center
    private bool MessageSend;// will false until, we centering a button and will be true onetime when are message to invoke sent.

    private float Lerpspeed = 5f;
    private bool Targetnearestbutton = true; // for check that we should target nearer button



    void Start()
    {
        // At least two buttons are needed, because spacing is measured from the first two.
        distance = new float[bttn.Length];


        //Get distance between buttons
        bttnDistance = (int)Mathf.Abs(bttn[1].GetComponent<RectTransform>().anchoredPosition.x - bttn[0].GetComponent<RectTransform>().anchoredPosition.x);
        // Restores the saved gun index at 290 units per button; GUN 2 puts the panel at x = -580.
        panel.anchoredPosition = new Vector2(PlayerPrefs.GetInt("GUN") * -290, 0);
    }


    void Update()
    {
        for (int i = 0; i < bttn.Length; i++)
        {
            // Distances use world x positions, while snapping moves the anchored position.
            distance[i] = Mathf.Abs(center.transform.position.x - bttn[i].transform.position.x);
        }

        if (Targetnearestbutton)
        {
            // On equal distances the loop keeps the last match and sends SelectGun for each of
            // them.
            float minDistance = Mathf.Min(distance); // here we get the minimum float number that is distance from the axies for that will use the compeatale and working for our further event
            for (int a = 0; a < bttn.Length; a++)
            {
                if (minDistance == distance[a])//here we compare with minimum distance
                {
                    minButtonNum = a;//so we just sending our button index that have the minimum distance from the center axies

                    // SendMessage reaches SelectGun on this GameObject every frame while
                    // nearest-button targeting is on, not only when the choice changes.
                    SendMessage("SelectGun", minButtonNum);


                }
            }
        }

        if (!dragging)
        {
            // Target is index times negative spacing; index 2 with spacing 290 gives -580.
            LerpToBttn(minButtonNum * -bttnDistance);// so WhenWe arent dragging. it makes lurp ing in between min gap from center

        }
    }

    void LerpToBttn(int position)
    {                                               //DoNot make it Static
        // Each frame closes a fraction of the remaining gap, so movement slows as it nears the
        // target.
        float newX = Mathf.Lerp(panel.anchoredPosition.x, position, Time.deltaTime * Lerpspeed);// this will help us to make a smooth movement

        // Within 3 units the panel jumps exactly to the target to end the slow tail.
        if (Mathf.Abs(position - newX) < 3)
        {
            newX = position;
        }


        // Compares magnitudes with a 1-unit tolerance; MessageSend lets this fire once per drag.
        if (Mathf.Abs(newX) >= Mathf.Abs(position) - 1 && Mathf.Abs(newX) <= Mathf.Abs(position) + 1 && MessageSend == false)
        {//this statement for wait our postion lerp until it equel our target position , as Time , camera and button butter. 

            MessageSend = true;
            print(bttn[minButtonNum].name);

        }
        Vector2 newPos = new Vector2(newX, panel.anchoredPosition.y);// will add lerp to our panel position.
        panel.anchoredPosition = newPos;// sending lerp to our position
    }

    public void StartDrag()//this get when are drag start
    {
        MessageSend = false;//so we have a intime to send message after when we are done dragining
        dragging = true;// flak for timely check is we are dragging or not
        Targetnearestbutton = true;//target default button while dragg start
    }

    void sendmessagefrombutton(int buttonindex)//Just making a function to call the button input sending message
    {
    }

    /// <summary>
    /// Snapping resumes on the next Update toward the last chosen button.
    /// </summary>
    public void EndDrag()
    {
        //so when we are done with dargging, we want to target smothly to the nearest button
        dragging = false;
    }

    /// <summary>
    /// A click overrides nearest-button targeting until the next drag starts.
    /// </summary>
    public void gotobutton(int buttonindex)
    {
        //when we button click, to lurp to that specific button

        Targetnearestbutton = false;
        minButtonNum = buttonindex;
        SendMessage("SelectGun", buttonindex);
    }
}
