/*
 * Shows a loading text in the saved language, starts loading "level" asynchronously and spins this
 * object about Z.
 */
using UnityEngine;
using UnityEngine.UI;

public class loading : MonoBehaviour {

    public float rotateSpeed;
    public Text loadText;
    public int lang;

    void Start()
    {
        lang = PlayerPrefs.GetInt("lang");
        // A language of 0 matches neither branch, leaving the text unchanged.
        if(lang == 1)
        {
            loadText.text = "Game is Loading..";
        }
        if(lang == 2)
        {
            loadText.text = "Oyun Yükleniyor..";
        }

        Application.LoadLevelAsync("level");

    }

    void Update()
    {
        transform.Rotate(0, 0, -rotateSpeed * Time.deltaTime);
    }
}
