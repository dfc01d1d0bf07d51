using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class intro : MonoBehaviour
{
      
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("loadMenu");
    }

  
    /// <summary>
    /// Holds the intro for 3.5 seconds before the main menu.
    /// </summary>
    IEnumerator loadMenu(){
        yield return new WaitForSeconds(3.5f);   
        SceneManager.LoadScene("menuMain");
    }
  
}
