/*
 * Main menu actions: loading the game scene with a loading label and an event sent through
 * LANRIDORFlurry, granting money, and wiping PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MM : MonoBehaviour
{
    [SerializeField] private GameObject LoadingTxt;

    public void Game()
    {
        SceneManager.LoadScene("Game");
        LoadingTxt.active = true;
        FindObjectOfType<LANRIDORFlurry>().pSetEventStr("Start Game");
    }

    public void GiveMoney()
    {
        // GetInt returns 0 for a missing key, so the first grant stores 1000.
        PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 1000);
    }

    public void DellPP()
    {
        PlayerPrefs.DeleteAll();
    }

    private void OnEnable()
    {
        // Each time this component is enabled, all saved prefs, money included, are erased.
        PlayerPrefs.DeleteAll();
    }
}
