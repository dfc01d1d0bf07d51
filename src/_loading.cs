/*
 * Loading screen: it may show an ad, waits two seconds, then loads the scene named in
 * data_character.roundLoad while filling a progress bar. Callers set roundLoad before opening this
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class _loading : MonoBehaviour
{
    public Image loadingScree_SCROLLBAR;
    int nrAds;
    // Start is called before the first frame update
    void Start()
    {
        if (!PlayerPrefs.HasKey("lpReklamMemo"))
            nrAds = 0;
        else nrAds = PlayerPrefs.GetInt("lpReklamMemo");
        Debug.Log(nrAds);

        loadingScree_SCROLLBAR.fillAmount = 0.0f;
        StartCoroutine(wait());
      
    }
    public void ShowAd()
    {
        if (Advertisement.IsReady()) {
            Advertisement.Show();
        }
       
    }
    IEnumerator wait()
    {
        // nrAds is the count before this visit, so ads show at 1, 3, 6, 9 and so on, never at 0 or
        // 2.
        if (nrAds == 1 || ((nrAds%3 == 0) && (nrAds!=0)) )
            ShowAd();
        nrAds++;
        PlayerPrefs.SetInt("lpReklamMemo", nrAds);
        yield return new WaitForSeconds(2.0f);
        StartCoroutine(AsynchronousLoad());
    }
    IEnumerator AsynchronousLoad()
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(data_character.roundLoad);
        async.allowSceneActivation = false;
        while (!async.isDone)
        {
            // Progress stops at 0.9 while activation is held, so dividing by 0.9 fills the bar
            // fully, and reaching 0.9 releases the scene.
            loadingScree_SCROLLBAR.fillAmount = Mathf.Clamp01(async.progress / .9f);
            if (async.progress == 0.9f)
                async.allowSceneActivation = true;
            yield return null;
        }

    }
}
