/*
 * Generates a maze from a prefab, moves the player to one corner and the object named
 * FinishTrigger to the opposite corner, then shows a level banner for two seconds. Space or
 * NextLevel grows both sides by four and rebuilds, RestartLevel keeps the maze but resets position
 * and level stats, and RestartGame returns to the starting size. Maze size, player placement and
 * finish placement all read x and z, so these must change before BeginGame runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public Maze mazePrefab;
    private Maze mazeInstance;

    [SerializeField]
    private GameObject player;
    [SerializeField]
    private mouseLook mouse;
    public GameObject LevelNumUI;

    private int LevelNum;
    /// <summary>
    /// These are the maze dimensions; integer halving turns 5 into 2, so the player starts at (-2,
    /// -2) and the finish sits at (2, -1, 2).
    /// </summary>
    private int x = 5;
    private int z = 5;
    private int startX = 5;
    private int startZ = 5;

    private void Start()
    {
        LevelNum = 1;
        BeginGame();
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
            NextLevel();
    }

    private void BeginGame()
    {
        mazeInstance = Instantiate(mazePrefab);
        mazeInstance.Generate(x, z);
        MovePlayerToStart();

        //Move victory zone through code since its dependant on x\z values
        GameObject finishZone = GameObject.Find("FinishTrigger");
        finishZone.transform.position = new Vector3(x/2, -1f, z/2);

        ShowLevelNumUI();
    }

    public void NextLevel()
    {
        // Level 2 is 9 by 9, level 3 is 13 by 13.
        x += 4;
        z += 4;
        LevelNum++;
        Destroy(mazeInstance.gameObject);
        BeginGame();
    }

    public void RestartLevel()
    {
        mazeInstance.ShowAllRooms();
        MovePlayerToStart();
        player.GetComponent<playerController>().ResetLevelStats();
    }

    public void RestartGame()
    {
        x = startX;
        z = startZ;
        LevelNum = 1;
        Destroy(mazeInstance.gameObject);
        BeginGame();
        player.GetComponent<playerController>().ResetGameStats();
    }

    private void MovePlayerToStart()
    {
        int xMoveFactor = x / 2;
        int zMoveFactor = z / 2;
        player.transform.position = new Vector3(-xMoveFactor, player.transform.position.y, -zMoveFactor);
        player.transform.rotation = Quaternion.identity;
        // Camera pitch is cleared separately because it lives on a child transform.
        player.GetComponentInChildren<Camera>().transform.localRotation = Quaternion.identity;
        mouse.Reset();        
    }

    private void ShowLevelNumUI()
    {
        //Turn off center dot
        Image centerDot = GameObject.Find("Center").GetComponent<Image>();
        centerDot.enabled = false;

        Text levelText = LevelNumUI.GetComponentInChildren<Text>();
        levelText.text = "Level " + LevelNum;
        LevelNumUI.SetActive(true);

        // HideLevelNumUI is called by name after two seconds, restoring the center dot.
        Invoke("HideLevelNumUI", 2f);
    }
    private void HideLevelNumUI()
    {
        LevelNumUI.SetActive(false);

        //Turn on center dot
        Image centerDot = GameObject.Find("Center").GetComponent<Image>();
        centerDot.enabled = true;
    }
}
