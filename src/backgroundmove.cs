using UnityEngine;

public class backgroundmove : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves toward the camera by 2 units every frame, so scroll speed depends on frame rate.
        transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z-2);
        if(transform.position.z<-3){
            // Past z -3 the piece jumps to z 100 so the scenery loops endlessly.
            transform.position=new Vector3(transform.position.x,transform.position.y,100);
        }
    }
}
