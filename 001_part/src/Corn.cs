using UnityEngine;

public class Corn : MonoBehaviour
{
    [DontSaveMember]
    public GameObject corn1;
    [DontSaveMember]
    public GameObject corn2;
    [DontSaveMember]
    public GameObject corn3;
    [DontSaveMember]
    public GameObject corn4;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A destroyed corn object compares as false in Unity, so the patch goes only after all
        // four plants are gone.
        if (!corn1 && !corn2 && !corn3 && !corn4) 
        {
          Destroy(gameObject);
        }
    }
}
