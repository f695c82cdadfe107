using UnityEngine;
using TMPro;
public class text : MonoBehaviour
{
     public TextMeshProUGUI sc;
    // Start is called before the first frame update
    void Start() {
        // Reads the static score left over from the last run.
        sc.text=coin.score.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
