using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the health bar of whichever dinosaur sits under the screen centre, read fresh every frame.
/// </summary>
public class RaycastTodedect : MonoBehaviour
{
    public bool detected;
    public Slider Health;//our slider object to show our UI healthbar
    public GameObject HealthBar;// our healthbar object
	// Use this for initialization
	public void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;//Raycast object
        // The ray starts at the screen centre, so the bar follows whatever is under the crosshair.
        Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));//our raycasting ray
        // When the ray hits nothing, the bar keeps its last visibility.
        if (Physics.Raycast(ray, out hit))//fire our raycasting in forward
        {
            if (hit.collider.gameObject.tag == "Dino")//if our raycast hit the Dino
            {
                // Every collider tagged "Dino" needs a DinoAI component, and the slider shows its
                // raw hitpoints.
                Health.value = hit.collider.gameObject.GetComponent<DinoAI>()._health.hitpoints;//get the Dino health to show its hitpoints
                HealthBar.SetActive(true);//Show our HealthBar Object
                detected = true;
            }
            else
            {
                HealthBar.SetActive (false);// if our raycaster not targeted on the Dino, We hide our healthbar
                detected = false;
            }
        }
    }
}
