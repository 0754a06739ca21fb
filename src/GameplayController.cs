/*
 * Runs the one-player dive scene as a static singleton set in Awake. Awake also loads the saved
 * trick into ControlStickman, so that field must already be wired when it runs. A new game zeroes
 * the run's counters, hides the done-jump and save-me panels and turns touch input back on.
 * Fireworks are kept in a list so ClearFireworks can destroy every one.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameplayController : MonoBehaviour
{
    public static GameplayController instance;

    public GameConfig gConfig;
    public IngameUI IngameUI;
    public Camera camera;
    public ControlStickman ControlStickman;
    public GameObject touchCanvas;

    // the run's counters, set by the dive
    public int numJump;
    public float numFlip;
    public int coinsCollected;

    List<GameObject> fireworks = new List<GameObject>();

    void Awake()
    {
        instance = this;
        gConfig = GameConfig.instance;
        LoadPlayerTuck(gConfig.currentTuckID);
    }

    public void HideTouchCanvas()
    {
        touchCanvas.SetActive(false);
    }

    public void ShowTouchCanvas()
    {
        touchCanvas.SetActive(true);
    }

    public void StartNewGame()
    {
        numJump = 0;
        numFlip = 0;
        coinsCollected = 0;
        IngameUI.doneJump.gameObject.SetActive(false);
        IngameUI.saveMe.gameObject.SetActive(false);
        ShowTouchCanvas();
    }

    public void SpawnNewStickman(int id)
    {
        gConfig.currentStickmanID = id;
    }

    public void LoadPlayerTuck(int id)
    {
        gConfig.currentTuckID = id;
        // The bonus is 1 plus a tenth per ID, so trick 5 gives 1.5.
        ControlStickman.currentTuck = new Tuck(id);
    }

    public void ShowFireworks(Vector3 pos)
    {
        GameObject firework = new GameObject("Firework");
        firework.transform.position = pos;
        fireworks.Add(firework);
    }

    public void ClearFireworks()
    {
        foreach (GameObject firework in fireworks)
            Destroy(firework);
        fireworks.Clear();
    }
}
