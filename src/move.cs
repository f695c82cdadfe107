using UnityEngine;

public class move : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Obstacles scroll at the same frame-based speed as coins and scenery.
        transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z-2);
        if(transform.position.z<-5){
            transform.Rotate(0,0,0,Space.Self);
            // Respawns at z 200 in the lane the van is in, so the next obstacle is always in its
            // path.
            transform.position = new Vector3(GameObject.Find("Surfer Van").transform.position.x , transform.position.y,200);
        }
    }
}
