using UnityEngine;
using UnityEngine.UI;

public class ScoreSize : MonoBehaviour
{
    public GameObject convas;// Convas object
    public Text scoretext;// score view object

    public float DeviateTime = 4;// the text will be vanished in this time
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        DeviateTime -= Time.deltaTime; //the timer of destroing our Text

        if (DeviateTime > 0.0f)
        {
            // Rises 7 times the local y scale per frame, so speed follows both scale and frame
            // rate.
            this.transform.localPosition += new Vector3(0, this.transform.localScale.y * 7, 0);
        }
        else
        {
            // Removes the whole canvas, not only this text.
            Destroy(convas);//destroy our Text Convas when are TimeOver
        }
    }
}
