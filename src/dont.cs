/*
 * Keeps one persistent copy: each new copy marks itself persistent, then destroys its object if
 * any other instance already exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class dont : MonoBehaviour
{
    public dont()
    {

    }

    public void Awake()
    {
        DontDestroyOnLoad(this);

        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
}
