/*
 * Shifts the player between lanes on A and D presses, starts looping background music at start,
 * and loads the end scene on touching an obstacle-tagged collider.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class movement : MonoBehaviour
{
    public float x;
    public float y;
    public float z;
    public AudioSource bgmusic;
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag=="obstacle")
        {
            SceneManager.LoadScene("end");
        }
        
    }
    // Start is called before the first frame update
    void Start()
    {
        transform.position = new Vector3(0, -1.94f, -2);
        bgmusic.loop=true;
        bgmusic.Play();
    }

    // Update is called once per frame
    void Update()
    {
        x=transform.position.x;
        y=transform.position.y;
        z=transform.position.z;
       
        // Starting from x 0, each press moves 7 units; the guards keep x at -7, 0 or 7.
        if (transform.position.x > -3 && Input.GetKeyDown("a"))
        {
            // Both opposite 15-degree world turns happen in one frame and cancel, so only position
            // changes.
            transform.Rotate(0,-15,0,Space.World);
            transform.position = new Vector3(x-7, y, z);           
            transform.Rotate(0,15,0,Space.World);            
        }
        if (transform.position.x <3 && Input.GetKeyDown("d"))
        {

            transform.Rotate(0, 15, 0, Space.World);
            transform.position = new Vector3(x+7, y, z);
            transform.Rotate(0, -15, 0, Space.World);
        }  
       
    }
   
}
