/*
 * Enables the level buttons up to the saved unlocked level when the scene starts. The back and
 * play handlers show the loading panel and load the Menu or Game scene asynchronously. The slider
 * and percentage text update every frame until loading finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{
    int unlockLevelNum;
    public GameObject loading;
    public Text LoadingText;
    public Slider slider;

    public Transform levels;

    // Start is called before the first frame update
    void Start()
    {
        unlockLevelNum = PlayerPrefs.GetInt("UnlockedLevel");
        print("Unlocked Level : " + unlockLevelNum);
        // The bound is inclusive, so a saved value of 2 enables buttons 0 to 2. With no saved key,
        // GetInt returns 0 and only the first button is enabled.
        for (int i = 0; i <= unlockLevelNum; i++)
        {
            levels.GetChild(0).GetChild(i).GetComponent<Button>().interactable = true;
            print("Value : " + i);
        }
    }

    public void BackButton()
    {
        loading.SetActive(true);
        StartCoroutine(LoadAsyncronously("Menu"));
    }

    public void PlayLevel(int lvl)
    {
        
        PlayerPrefs.SetInt("CurentLevel",lvl);
        loading.SetActive(true);
        StartCoroutine(LoadAsyncronously("Game"));
    }
    IEnumerator LoadAsyncronously(string sceneName)
    {

        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName);
        while (!operation.isDone)
        {
            // Unity reports progress up to 0.9 before activation, so dividing by 0.9 scales it to
            // 0–1; for example, 0.45 shows as 50%.
            float progress = Mathf.Clamp01(operation.progress / 0.9f);
            slider.value = progress;

            LoadingText.text = (progress * 100).ToString("00") + "%";

            yield return null;
        }
    }
}
