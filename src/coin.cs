using UnityEngine;
using TMPro;
public class coin : MonoBehaviour
{
    public AudioSource sound;
    public TextMeshProUGUI sc;
    public static int score;
    // Start is called before the first frame update
    void Start()
    {
        // Starts in the van's current lane at a random distance, 50 to 199 units ahead.
        transform.position = new Vector3(GameObject.Find("Surfer Van").transform.position.x,transform.position.y,Random.Range(50,200));
        // Every coin resets the shared score on start, so the count begins at zero each run.
        score=0;
    }
    // Update is called once per frame
    void Update()
    {
        transform.Rotate(-2,0, 0);
        // Same 2-units-per-frame scroll as the scenery and obstacles.
        transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z-2);
        if(transform.position.z<-5){
            transform.Rotate(0, 0, 0, Space.World);
            // A coin missed past z -5 respawns ahead in the van's lane.
            transform.position = new Vector3(GameObject.Find("Surfer Van").transform.position.x , transform.position.y, Random.Range(50, 200));
        }

    }
    private void OnTriggerEnter(Collider other) {
        if(other.name=="Surfer Van"){
            // score is static so the final score screen can still read it after the scene changes.
            score+=1;             
            sound.PlayOneShot(sound.clip,1);
            sc.text=score.ToString();
           
           
        }
        // Respawns on any trigger contact, not only the van's, so a coin never sits overlapping
        // another collider.
        transform.position = new Vector3(GameObject.Find("Surfer Van").transform.position.x , transform.position.y, Random.Range(50, 200));
    }
}
