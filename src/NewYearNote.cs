/*
 * Keeps four note objects shown every frame until playerData.newYearNote is true, then hides them;
 * NewYearNoteClose sets that flag and calls Save.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NewYearNote : MonoBehaviour
{
    public PlayerData playerData;
    public GameObject[] notes;

    void Start () {
        
    }

    void Update () 
    {
        // Only indexes 0 to 3 are toggled, so notes needs at least four elements.
        if(!playerData.newYearNote)
        {
            notes[0].SetActive(true);
            notes[1].SetActive(true);
            notes[2].SetActive(true);
            notes[3].SetActive(true);
        }
        else if(playerData.newYearNote)
        {
            notes[0].SetActive(false);
            notes[1].SetActive(false);
            notes[2].SetActive(false);
            notes[3].SetActive(false);
        }
    }

    public void NewYearNoteClose()
    {
        playerData.newYearNote = true;
        playerData.Save();
    }
}
