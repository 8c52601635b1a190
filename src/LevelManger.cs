/*
 * Sets up a level from the saved "level" preference. On start it spawns the player prefab and a
 * fixed number of enemy prefabs at points assigned in the scene. After that, each frame it counts
 * the objects tagged "Enemy" and, while few remain, spawns extra enemies once each as the
 * FPSCamera yaw passes angle thresholds set per level. Odd levels take their points from the set-1
 * arrays and even levels from the set-2 arrays. StratFirst relies on Start having created the
 * player clone, and it undoes the paused state that Start sets when the "FirstTimeRun" preference
 * is 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
 

public class LevelManger : MonoBehaviour
{
    /// <summary>
    /// Level number read from PlayerPrefs in Start. Every branch in Start and Update keys off it,
    /// and because it is static it is shared by every instance of this class.
    /// </summary>
    public static int assignlevel;
    /// <summary>
    /// Prefab cloned once in Start as the player. The clone, not this prefab, is what gets shown
    /// and hidden.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Player instance created in Start for levels 1–10. For any other level it keeps whatever was
    /// assigned beforehand, and the first-run block and StratFirst then toggle that object.
    /// </summary>
    public  GameObject GetPlayerClone;
    public GameObject GamePlayPanel;
    /// <summary>
    /// Player start points for odd levels; only element 0 is read.
    /// </summary>
    public GameObject[] PlayerEnviromentPostion1;
    /// <summary>
    /// Player start points for even levels; only element 0 is read.
    /// </summary>
    public  GameObject[] PlayerEnviromentPostion2;
    public GameObject[] PlayerEnviromentPostion3;
    /// <summary>
    /// Enemy spawn points for odd levels. Start reads indices up to 7 and Update up to 9, so levels
    /// 3, 5, 7 and 9 need at least ten entries, and level 1 needs at least four.
    /// </summary>
    public Transform[] DainaEnviromentPostion1;
    /// <summary>
    /// Enemy spawn points for even levels. Start reads up to index 8 (level 10) and Update up to
    /// index 10 (levels 6, 8 and 10), so those levels need at least eleven entries; level 2 needs
    /// seven and level 4 needs eight.
    /// </summary>
    public Transform[] DainaEnviromentPostion2;
    public Transform[] DainaEnviromentPostion3;
    /// <summary>
    /// Enemy prefabs. Level 1 in Start uses element 0 only, and the random picks in Start use
    /// elements 0 and 1, so levels 2–10 need at least two entries.
    /// </summary>
    public GameObject[] Dania;
    /// <summary>
    /// All active objects tagged "Enemy", rebuilt every Update. Its length is the live-enemy count
    /// that gates the extra spawns.
    /// </summary>
    public static GameObject[] Enemys;
    int i;
    /// <summary>
    /// Index into Dania for every spawn made in Update. This class reads it without setting it, so
    /// it holds the int default of 0 and those spawns use Dania[0].
    /// </summary>
    int DainaAssigen;
    public GameObject[] clonelevel;
    public Vector3 PlayerRotationobj; 
    /// <summary>
    /// Count of extra enemies spawned by Update. It is reset to 0 in Start and rises by one for
    /// each trigger that fires.
    /// </summary>
    int LaterSpawns;
    /// <summary>
    /// Same tagged-object lookup as Enemys, refreshed alongside it each frame.
    /// </summary>
    public static GameObject[] EnemyAttackScript;
    int AssigenDaniaAfter = 1;
    int PlayerPositonAssigenEnviroment;
    /// <summary>
    /// One-shot trigger flags. Each starts at 1, and a trigger spawns only while its flag is 1,
    /// then drops it to 0, so every trigger fires at most once per scene load. The same flag
    /// numbers are reused across levels, but only the current level's block runs.
    /// </summary>
    int ConfirmSpawn1 = 1;
    int ConfirmSpawn2 = 1;
    int ConfirmSpawn3 = 1;
    int ConfirmSpawn4 = 1;
    int ConfirmSpawn5 = 1;
    int ConfirmSpawn6 = 1;
    int ConfirmSpawn7 = 1;
    int ConfirmSpawn8 = 1;
    int ConfirmSpawn9 = 1;
    int ConfirmSpawn10 = 1;
    int ConfirmSpawn11 = 1;
    int ConfirmSpawn12 = 1;
    int ConfirmSpawn13 = 1;
    /// <summary>
    /// Extra camera shown only during the paused first-run state; StratFirst hides it again.
    /// </summary>
    public GameObject Camera;
    public Material[] otherskybox;
    int IndexNumber;
    int TotalSpawn;
    /// <summary>
    /// Random Dania index chosen for each enemy in Start.
    /// </summary>
    int SpawnDifferentZombi;
   GameObject[] CheckInstantiateObject;

    // Start is called before the first frame update
    void Start()
    {
        // Clears the extra-spawn counter so Update's per-level caps count from zero.
        LaterSpawns = 0;
        // PlayerPrefs.GetInt returns 0 when the key is missing, which falls to the default case
        // below and spawns nothing.
        assignlevel = PlayerPrefs.GetInt("level");
        switch (assignlevel)
        {
            // Level 1 uses the set-1 points and places four copies of Dania[0] at spawn points
            // 0–3, with no random choice.
            case 1:
                //spawn player
                GetPlayerClone = Instantiate(player, PlayerEnviromentPostion1[0].transform.position, Quaternion.identity);
                //Dania spawn
                for (i = 0; i < 4; i++)
                {
                    // Enemies take only the spawn point's position. Quaternion.identity ignores
                    // the point's rotation, and the clones are created without a parent.
                    Instantiate(Dania[0], DainaEnviromentPostion1[i].transform.position, Quaternion.identity);
                }
                break;
            // From level 2 on, each enemy is drawn at random from the first two Dania prefabs.
            // Levels alternate between set-2 points (even) and set-1 points (odd), with starting
            // counts between 4 and 9.
            case 2:
                GetPlayerClone = Instantiate(player, PlayerEnviromentPostion2[0].transform.position, Quaternion.identity);
                for (i = 0; i < 4; i++)
                {
                    // The int overload of Random.Range excludes its upper bound, so this yields 0
                    // or 1.
                    SpawnDifferentZombi = Random.Range(0,2);
                    Instantiate(Dania[SpawnDifferentZombi], DainaEnviromentPostion2[i].transform.position, Quaternion.identity);
                }
                break;
            case 3:
                GetPlayerClone = Instantiate(player, PlayerEnviromentPostion1[0].transform.position, Quaternion.identity);
                for (i = 0; i < 5; i++)
                {
                    SpawnDifferentZombi = Random.Range(0, 2);
                    Instantiate(Dania[SpawnDifferentZombi], DainaEnviromentPostion1[i].transform.position, Quaternion.identity);
                }
                break;
            case 4:
                GetPlayerClone = Instantiate(player, PlayerEnviromentPostion2[0].transform.position, Quaternion.identity);
                for (i = 0; i < 6; i++)
                {
                    SpawnDifferentZombi = Random.Range(0, 2);
                    Instantiate(Dania[SpawnDifferentZombi], DainaEnviromentPostion2[i].transform.position, Quaternion.identity);
                }
                break;
            case 5:
                GetPlayerClone = Instantiate(player, PlayerEnviromentPostion1[0].transform.position, Quaternion.identity);
                for (i = 0; i < 5; i++)
                {
                    SpawnDifferentZombi = Random.Range(0, 2);
                    Instantiate(Dania[SpawnDifferentZombi], DainaEnviromentPostion1[i].transform.position, Quaternion.identity);
                }
                break;
            case 6:
                GetPlayerClone = Instantiate(player, PlayerEnviromentPostion2[0].transform.position, Quaternion.identity);
                for (i = 0; i < 7; i++)
                {
                    SpawnDifferentZombi = Random.Range(0, 2);
                    Instantiate(Dania[SpawnDifferentZombi], DainaEnviromentPostion2[i].transform.position, Quaternion.identity);
                }
                break;
            case 7:
                GetPlayerClone = Instantiate(player, PlayerEnviromentPostion1[0].transform.position, Quaternion.identity);
                for (i = 0; i < 8; i++)
                {
                    SpawnDifferentZombi = Random.Range(0, 2);
                    Instantiate(Dania[SpawnDifferentZombi], DainaEnviromentPostion1[i].transform.position, Quaternion.identity);
                }
                break;
            case 8:
                GetPlayerClone = Instantiate(player, PlayerEnviromentPostion2[0].transform.position, Quaternion.identity);
                for (i = 0; i < 7; i++)
                {
                    SpawnDifferentZombi = Random.Range(0, 2);
                    Instantiate(Dania[SpawnDifferentZombi], DainaEnviromentPostion2[i].transform.position, Quaternion.identity);
                }
                break;
            case 9:
                GetPlayerClone = Instantiate(player, PlayerEnviromentPostion1[0].transform.position, Quaternion.identity);
                for (i = 0; i < 7; i++)
                {
                    SpawnDifferentZombi = Random.Range(0, 2);
                    Instantiate(Dania[SpawnDifferentZombi], DainaEnviromentPostion1[i].transform.position, Quaternion.identity);
                }
                break;
            case 10:
                GetPlayerClone = Instantiate(player, PlayerEnviromentPostion2[0].transform.position, Quaternion.identity);
                // Level 10 spawns the most enemies at start: nine, using set-2 points 0–8.
                for (i = 0; i < 9; i++)
                {
                    SpawnDifferentZombi = Random.Range(0, 2);
                    Instantiate(Dania[SpawnDifferentZombi], DainaEnviromentPostion2[i].transform.position, Quaternion.identity);
                }
                break;
            // Any other level spawns nothing and leaves GetPlayerClone as it was, so the first-run
            // block below then acts on whatever that field already holds.
            default:
                break;
        }

        // On a first run the scene starts paused: the gameplay UI and player are hidden, the extra
        // camera is shown, and timeScale 0 freezes time-scaled motion until StratFirst restores
        // it. Update still runs every frame during this pause.
        if (PlayerPrefs.GetInt("FirstTimeRun") == 1)
        {
            GamePlayPanel.SetActive(false);
            Camera.SetActive(true);
            GetPlayerClone.SetActive(false);
            Time.timeScale = 0f;
        }
    }
    /// <summary>
    /// Leaves the first-run pause by restoring normal time, showing the gameplay UI and player
    /// clone, and hiding the extra camera, the exact reverse of the first-run block in Start. It
    /// needs Start to have run so that GetPlayerClone is set.
    /// </summary>
    void StratFirst()
    {
        Time.timeScale = 1;
        GamePlayPanel.SetActive(true);
        GetPlayerClone.SetActive(true);
        Camera.SetActive(false);

        
    }
    // Update is called once per frame
    void Update()
    {
        // Both arrays come from a full tag search every frame, so they list only the objects
        // tagged "Enemy" that are active right now. Their length falls as enemies are destroyed or
        // deactivated.
        EnemyAttackScript = GameObject.FindGameObjectsWithTag("Enemy");
        Enemys = GameObject.FindGameObjectsWithTag("Enemy");
        // Rotation of the object named FPSCamera as Euler angles. Unity reports y from 0 up to
        // 360, so the thresholds below are headings, and a test such as y <= 17 covers only the
        // small arc just past 0.
        PlayerRotationobj = GameObject.Find("FPSCamera").transform.rotation.eulerAngles;
      
        // Each level block needs the live enemy count at or under a limit and LaterSpawns at or
        // under a cap. Each level's cap is at least its number of one-shot triggers, so that check
        // passes until all of them have fired, and the enemy count is what holds spawns back. The
        // tests are separate ifs, so one frame can fire several triggers and push LaterSpawns past
        // the cap.
        if (assignlevel == 2)
        {
            // Level 2, with three or fewer enemies left: facing a yaw of 120–135 spawns at set-2
            // point 6, and facing 250 or more spawns at point 5. Example: y = 127 fires only the
            // first, and y = 260 fires only the second.
            if (Enemys.Length <= 3 && LaterSpawns <= 2)
            {
                if (PlayerRotationobj.y >= 120f && PlayerRotationobj.y <= 135f && ConfirmSpawn3 == 1)
                {
                    Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[6].transform.position, Quaternion.identity);
                    // Dropping the flag to 0 right after spawning stops this trigger from firing
                    // again next frame while the heading still matches.
                    ConfirmSpawn3--;
                    LaterSpawns++;
                }
                if (PlayerRotationobj.y >= 250f && ConfirmSpawn4 == 1)
                {
                    Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[5].transform.position, Quaternion.identity);
                    ConfirmSpawn4--;
                    LaterSpawns++;
                }
            }
        }
        // Level 3 allows spawns while four or fewer enemies are left. Together, y <= 166 and y >=
        // 170 cover every heading except the gap between 166 and 170, so the first frame under the
        // limit almost always fires one of them. A heading of 295 or more also fires the 170
        // trigger in the same frame.
        if (assignlevel == 3 && Enemys.Length <= 4 && LaterSpawns <= 3)
        {
            if (PlayerRotationobj.y >= 295f && ConfirmSpawn2 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[7].transform.position, Quaternion.identity);
                ConfirmSpawn2--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 166f && ConfirmSpawn3 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[8].transform.position, Quaternion.identity);
                ConfirmSpawn3--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 170f && ConfirmSpawn6 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[9].transform.position, Quaternion.identity);
                ConfirmSpawn6--;
                LaterSpawns++;
            }


        }
        // Level 4 reuses level 2's two triggers and adds two more, at set-2 points 4 (y >= 280)
        // and 7 (y <= 17). Example: y = 285 fires the 280 and 250 triggers together, spawning at
        // points 4 and 5 in one frame.
        if (assignlevel == 4 && Enemys.Length <= 4 && LaterSpawns <= 4)
        {
            if (PlayerRotationobj.y >= 280f && ConfirmSpawn1 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[4].transform.position, Quaternion.identity);
                ConfirmSpawn1--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 17f && ConfirmSpawn2 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[7].transform.position, Quaternion.identity);
                ConfirmSpawn2--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 120f && PlayerRotationobj.y <= 135f && ConfirmSpawn3 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[6].transform.position, Quaternion.identity);
                ConfirmSpawn3--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn4 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[5].transform.position, Quaternion.identity);
                ConfirmSpawn4--;
                LaterSpawns++;
            }
        }

        // Level 5 has seven triggers on set-1 points. Example with four enemies left and y = 315:
        // the 290, 295, 310, 170 and 173 triggers all fire in that frame, adding five enemies and
        // raising LaterSpawns to 5, because the cap is checked only on entry.
        if (assignlevel == 5 && Enemys.Length <= 4 && LaterSpawns <= 7)
        {
            if (PlayerRotationobj.y >= 290f && ConfirmSpawn1 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[6].transform.position, Quaternion.identity);
                ConfirmSpawn1--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 295f && ConfirmSpawn2 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[7].transform.position, Quaternion.identity);
                ConfirmSpawn2--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 166f && ConfirmSpawn3 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[8].transform.position, Quaternion.identity);
                ConfirmSpawn3--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 180f && ConfirmSpawn4 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[5].transform.position, Quaternion.identity);
                ConfirmSpawn4--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 310f && ConfirmSpawn5 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[4].transform.position, Quaternion.identity);
                ConfirmSpawn5--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 170f && ConfirmSpawn6 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[9].transform.position, Quaternion.identity);
                ConfirmSpawn6--;
                LaterSpawns++;
            }
            // This trigger and the one before it both use set-1 point 9, so any yaw of 173 or more
            // with both flags up puts two enemies on the same point.
            if (PlayerRotationobj.y >= 173f && ConfirmSpawn7 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[9].transform.position, Quaternion.identity);
                ConfirmSpawn7--;
                LaterSpawns++;
            }
        }

        // Level 6 keeps level 4's four triggers and adds three more, on set-2 points 8, 9 and 10.
        // Example: y = 290 fires the 280, the three 250 and the second 280 triggers, five spawns
        // in one frame.
        if (assignlevel == 6 && Enemys.Length <= 4 && LaterSpawns <= 7)
        {
            if (PlayerRotationobj.y >= 280f && ConfirmSpawn1 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[4].transform.position, Quaternion.identity);
                ConfirmSpawn1--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 17f && ConfirmSpawn2 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[7].transform.position, Quaternion.identity);
                ConfirmSpawn2--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 120f && PlayerRotationobj.y <= 135f && ConfirmSpawn3 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[6].transform.position, Quaternion.identity);
                ConfirmSpawn3--;
                LaterSpawns++;
            }
           if (PlayerRotationobj.y >= 250f && ConfirmSpawn4 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[5].transform.position, Quaternion.identity);
                ConfirmSpawn4--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn5 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[8].transform.position, Quaternion.identity);
                ConfirmSpawn5--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn6 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[9].transform.position, Quaternion.identity);
                ConfirmSpawn6--;
                LaterSpawns++;
            }

            if (PlayerRotationobj.y >= 280f && ConfirmSpawn7 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[10].transform.position, Quaternion.identity);
                ConfirmSpawn7--;
                LaterSpawns++;
            }
        }

        // Level 7 repeats level 5's first five triggers, uses 174 for the point-9 trigger, and
        // adds two triggers that repeat the 290 and 295 headings at points 6 and 7. Those points
        // therefore each get two enemies in the frame the heading is reached.
        if (assignlevel == 7 && Enemys.Length <= 4 && LaterSpawns <= 8)
        {
            if (PlayerRotationobj.y >= 290f && ConfirmSpawn1 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[6].transform.position, Quaternion.identity);
                ConfirmSpawn1--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 295f && ConfirmSpawn2 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[7].transform.position, Quaternion.identity);
                ConfirmSpawn2--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 166f && ConfirmSpawn3 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[8].transform.position, Quaternion.identity);
                ConfirmSpawn3--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 180f && ConfirmSpawn4 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[5].transform.position, Quaternion.identity);
                ConfirmSpawn4--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 310f && ConfirmSpawn5 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[4].transform.position, Quaternion.identity);
                ConfirmSpawn5--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 174f && ConfirmSpawn6 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[9].transform.position, Quaternion.identity);
                ConfirmSpawn6--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 290f && ConfirmSpawn7 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[6].transform.position, Quaternion.identity);
                ConfirmSpawn7--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 295f && ConfirmSpawn8 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[7].transform.position, Quaternion.identity);
                ConfirmSpawn8--;
                LaterSpawns++;
            }
        }

        // Level 8 extends level 6 with four triggers on set-2 points 1, 0, 2 and 3, reusing the
        // 280, 120–135 and 250 headings. Example: y = 130 fires all three 120–135 triggers,
        // spawning at points 6, 0 and 3 in a single frame.
        if (assignlevel == 8 && Enemys.Length <= 4 && LaterSpawns <= 11)
        {
            if (PlayerRotationobj.y >= 280f && ConfirmSpawn1 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[4].transform.position, Quaternion.identity);
                ConfirmSpawn1--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 17f && ConfirmSpawn2 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[7].transform.position, Quaternion.identity);
                ConfirmSpawn2--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 120f && PlayerRotationobj.y <= 135f && ConfirmSpawn3 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[6].transform.position, Quaternion.identity);
                ConfirmSpawn3--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn4 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[5].transform.position, Quaternion.identity);
                ConfirmSpawn4--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn5 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[8].transform.position, Quaternion.identity);
                ConfirmSpawn5--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn6 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[9].transform.position, Quaternion.identity);
                ConfirmSpawn6--;
                LaterSpawns++;
            }

            if (PlayerRotationobj.y >= 280f && ConfirmSpawn7 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[10].transform.position, Quaternion.identity);
                ConfirmSpawn7--;
                LaterSpawns++;
            }

            if (PlayerRotationobj.y >= 280f && ConfirmSpawn8 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[1].transform.position, Quaternion.identity);
                ConfirmSpawn8--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 120f && PlayerRotationobj.y <= 135f && ConfirmSpawn9 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[0].transform.position, Quaternion.identity);
                ConfirmSpawn9--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn10 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[2].transform.position, Quaternion.identity);
                ConfirmSpawn10--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 120f && PlayerRotationobj.y <= 135f && ConfirmSpawn11 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[3].transform.position, Quaternion.identity);
                ConfirmSpawn11--;
                LaterSpawns++;
            }
        }

        // Level 9 extends level 7's set-1 pattern to thirteen triggers that also cover points 0–3.
        // The 312, 295 and 298 triggers add second enemies at points 4, 6 and 7.
        if (assignlevel == 9 && Enemys.Length <= 4 && LaterSpawns <= 13)
        {
            if (PlayerRotationobj.y >= 290f && ConfirmSpawn1 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[6].transform.position, Quaternion.identity);
                ConfirmSpawn1--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 295f && ConfirmSpawn2 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[7].transform.position, Quaternion.identity);
                ConfirmSpawn2--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 166f && ConfirmSpawn3 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[8].transform.position, Quaternion.identity);
                ConfirmSpawn3--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 180f && ConfirmSpawn4 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[5].transform.position, Quaternion.identity);
                ConfirmSpawn4--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 310f && ConfirmSpawn5 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[4].transform.position, Quaternion.identity);
                ConfirmSpawn5--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 174f && ConfirmSpawn6 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[9].transform.position, Quaternion.identity);
                ConfirmSpawn6--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 290f && ConfirmSpawn7 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[0].transform.position, Quaternion.identity);
                ConfirmSpawn7--;
                LaterSpawns++;
            }
            // Example for level 9: y = 100 fires both 166 triggers and both 180 triggers, spawning
            // at points 8, 5, 1 and 2 in one frame.
            if (PlayerRotationobj.y <= 166f && ConfirmSpawn8 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[1].transform.position, Quaternion.identity);
                ConfirmSpawn8--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 180f && ConfirmSpawn9 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[2].transform.position, Quaternion.identity);
                ConfirmSpawn9--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 290f && ConfirmSpawn10 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[3].transform.position, Quaternion.identity);
                ConfirmSpawn10--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 312f && ConfirmSpawn11 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[4].transform.position, Quaternion.identity);
                ConfirmSpawn11--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 295f && ConfirmSpawn12 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[6].transform.position, Quaternion.identity);
                ConfirmSpawn12--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 298f && ConfirmSpawn13 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion1[7].transform.position, Quaternion.identity);
                ConfirmSpawn13--;
                LaterSpawns++;
            }
        }

        // Level 10 uses level 8's eleven triggers plus two more, at 282 and 252, which add second
        // enemies at set-2 points 4 and 5.
        if (assignlevel == 10 && Enemys.Length <= 4 && LaterSpawns <= 13)
        {
            if (PlayerRotationobj.y >= 280f && ConfirmSpawn1 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[4].transform.position, Quaternion.identity);
                ConfirmSpawn1--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y <= 17f && ConfirmSpawn2 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[7].transform.position, Quaternion.identity);
                ConfirmSpawn2--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 120f && PlayerRotationobj.y <= 135f && ConfirmSpawn3 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[6].transform.position, Quaternion.identity);
                ConfirmSpawn3--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn4 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[5].transform.position, Quaternion.identity);
                ConfirmSpawn4--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn5 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[8].transform.position, Quaternion.identity);
                ConfirmSpawn5--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn6 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[9].transform.position, Quaternion.identity);
                ConfirmSpawn6--;
                LaterSpawns++;
            }

            if (PlayerRotationobj.y >= 280f && ConfirmSpawn7 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[10].transform.position, Quaternion.identity);
                ConfirmSpawn7--;
                LaterSpawns++;
            }

            if (PlayerRotationobj.y >= 280f && ConfirmSpawn8 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[1].transform.position, Quaternion.identity);
                ConfirmSpawn8--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 120f && PlayerRotationobj.y <= 135f && ConfirmSpawn9 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[0].transform.position, Quaternion.identity);
                ConfirmSpawn9--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 250f && ConfirmSpawn10 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[2].transform.position, Quaternion.identity);
                ConfirmSpawn10--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 120f && PlayerRotationobj.y <= 135f && ConfirmSpawn11 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[3].transform.position, Quaternion.identity);
                ConfirmSpawn11--;
                LaterSpawns++;
            }
            if (PlayerRotationobj.y >= 282f && ConfirmSpawn12 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[4].transform.position, Quaternion.identity);
                ConfirmSpawn12--;
                LaterSpawns++;
            }

            if (PlayerRotationobj.y >= 252f && ConfirmSpawn13 == 1)
            {
                Instantiate(Dania[DainaAssigen], DainaEnviromentPostion2[5].transform.position, Quaternion.identity);
                ConfirmSpawn13--;
                LaterSpawns++;
            }
        }
    }
    /// <summary>
    /// Shuffles the given array in place with a Fisher–Yates pass: each slot swaps with a random
    /// slot at or after it, since the int Random.Range excludes its upper bound. Example with three
    /// points: index 0 swaps with 0, 1 or 2, index 1 with 1 or 2, and index 2 only with itself.
    /// Given one of the spawn-point arrays, it would change which points the fixed indices in Start
    /// and Update land on; an empty array exits the loop at once.
    /// </summary>
    void SpawnPositionChange(Transform[] tArray)
    {
        for (int index = 0; index < tArray.Length; index++)
        {
            Transform temp = tArray[index];
            int randomIndex = Random.Range(index, tArray.Length);
            tArray[index] = tArray[randomIndex];
            tArray[randomIndex] = temp;
        }
    }
    
    
}
