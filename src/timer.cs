/*
 * Counts down five seconds on screen, then loads the SurferVan scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
public class timer : MonoBehaviour
{
    public float tim;
    public TextMeshProUGUI count;
    // Start is called before the first frame update
    void Start()
    {
        tim=5;
    }
   
    void Update()
    {
        tim-=Time.deltaTime;
        // Shows only the first character, so 4.7 displays 4 and 0.3 displays 0.
        count.text=tim.ToString()[0].ToString();
        if(tim<=0 ){
            SceneManager.LoadScene("SurferVan");
        }
    }
}
