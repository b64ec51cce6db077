/*
 * Spreads a level's enemies out over time. On load it builds set numbers of hidden melee and gun
 * enemies from prefabs. Update then waits ten seconds and turns them on one at a time at random
 * spots. Each spawn takes a random entry out of a per-type list, registers it in GameController's
 * live list and gives it a sorting layer from a counter shared by both types. GameController's
 * flags gate the work: nothing runs once isLost_Win is set, and the wave ends by setting
 * is_Compalete_Spawm_Enemy.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Enemy_Spawm_Controller : MonoBehaviour
{
    int current_Level;

    GameObject gameCon_Object;
    /// <summary>
    /// Looked up once in Awake; Set_UP_Level and Update both write counters on it, so it must be
    /// set before either runs.
    /// </summary>
    GameController gameCon;

    /// <summary>
    /// Each array must hold at least one prefab when its count is above zero, because
    /// Add_Start_Enemy takes i modulo the length and an empty array throws on division by zero.
    /// </summary>
    public GameObject[] meel_Enemy_Peafabs;
    public GameObject[] gun_Enemy_Peafabs;

    GameObject[] melee_Start_Enemy_Object;
    /// <summary>
    /// Indexed with the same random index as the current list, so a slot holds whichever controller
    /// was last fetched at that position, not a fixed enemy.
    /// </summary>
    EnemyController[] melee_Enemy_Control;
    public List<GameObject> melee_Current_Enemy_Object = new List<GameObject>();
    float time_Spawm_Melee_Enemy;
    int number_Melee_Enemy_Spawm;
    int current_Melee_Enemy_Spawm;
    int random_Melee_Enemy_Spawm;

    GameObject[] gun_Start_Enemy_Object;
    Gun_Enemy_Controller[] gun_Enemy_Control;
    public List<GameObject> gun_Current_Enemy_Object = new List<GameObject>();
    float time_Spawm_Gun_Enemy;
    int number_Gun_Enemy_Spawm;
    int current_Gun_Enemy_Spawm;
    int random_Gun_Enemy_Spawm;

    Vector3 spawn_bot_Pos = new Vector3(1000, 1000, 0);

    /// <summary>
    /// Wait phase: time_Begin_State counts up to time_Need_To_Begin_State (10 s) while
    /// is_State_Action is false. Spawning then runs until the wave completes and the flag drops
    /// back to false.
    /// </summary>
    float time_Begin_State;
    float time_Need_To_Begin_State;
    bool is_State_Action;

    private void Awake()
    {
        // FindGameObjectWithTag returns null when no object has the tag, and the next line then
        // throws.
        gameCon_Object = GameObject.FindGameObjectWithTag("GameController");
        gameCon = gameCon_Object.GetComponent<GameController>();

        time_Begin_State = 0;

        time_Spawm_Melee_Enemy = 0;
        time_Spawm_Gun_Enemy = 0;

        is_State_Action = false;
        time_Need_To_Begin_State = 10;

        current_Melee_Enemy_Spawm = 0;
        current_Gun_Enemy_Spawm = 0;

        // Runs last, after gameCon is set, because it writes the spawn total onto it.
        Set_UP_Level();
    }

    void Set_UP_Level()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, which gives the smallest wave.
        current_Level = PlayerPrefs.GetInt("LEVEL_CHOSE");
        // Worked example: level 3 gives 4+3 = 7 melee and 1+3/2 = 2 gun enemies (integer
        // division), so 9 in total; level 0 gives 4 and 1.
        number_Melee_Enemy_Spawm = 4 + current_Level;
        number_Gun_Enemy_Spawm = 1 + current_Level / 2;
        gameCon.number_Compalete_Enemy_Spawm = number_Melee_Enemy_Spawm + number_Gun_Enemy_Spawm;

        melee_Start_Enemy_Object = Add_Start_Enemy(meel_Enemy_Peafabs, number_Melee_Enemy_Spawm);
        gun_Start_Enemy_Object = Add_Start_Enemy(gun_Enemy_Peafabs, number_Gun_Enemy_Spawm);
        melee_Enemy_Control = new EnemyController[number_Melee_Enemy_Spawm];
        gun_Enemy_Control = new Gun_Enemy_Controller[number_Gun_Enemy_Spawm];

        Set_Resert_Enemy_Spawm();
    }

    // Object i is made from prefab i modulo the prefabs' count, out of sight and turned off.
    GameObject[] Add_Start_Enemy(GameObject[] peafabs, int number)
    {
        GameObject[] start_Enemy_Object = new GameObject[number];
        for (int i = 0; i < number; i++)
        {
            start_Enemy_Object[i] = Instantiate(peafabs[i % peafabs.Length], spawn_bot_Pos, Quaternion.identity);
            start_Enemy_Object[i].SetActive(false);
        }
        return start_Enemy_Object;
    }

    private void Update()
    {
        //bat dau gane enemy ra
        if (!gameCon.isLost_Win)
        {
            if (!gameCon.is_Compalete_Spawm_Enemy)
            {
                if (!is_State_Action)
                {
                    // Delta time adds up across frames, so spawning starts about ten seconds after
                    // this branch begins running with is_State_Action false.
                    time_Begin_State += Time.deltaTime;
                    if (time_Begin_State >= time_Need_To_Begin_State)
                    {
                        is_State_Action = true;
                        time_Begin_State = 0;
                    }
                }
                else
                {
                    // The timer resets only on a spawn, so once the quota is met it keeps growing.
                    // At most one melee enemy appears every 2 s and one gun enemy every 5 s.
                    time_Spawm_Melee_Enemy += Time.deltaTime;
                    if (time_Spawm_Melee_Enemy >= 2.0f)
                    {
                        if (current_Melee_Enemy_Spawm < number_Melee_Enemy_Spawm)
                        {
                            // Random.Range with int bounds excludes the maximum, so the index is
                            // always valid while the pool is not empty; an empty pool with quota
                            // remaining would make the list read below throw.
                            random_Melee_Enemy_Spawm = Random.Range(0, melee_Current_Enemy_Object.Count);
                            melee_Current_Enemy_Object[random_Melee_Enemy_Spawm].SetActive(true);
                            melee_Enemy_Control[random_Melee_Enemy_Spawm] = melee_Current_Enemy_Object[random_Melee_Enemy_Spawm].GetComponent<EnemyController>();
                            // Integer Random.Range gives x from 14 to 99 inclusive; y is a fixed
                            // ground height.
                            melee_Current_Enemy_Object[random_Melee_Enemy_Spawm].transform.position = new Vector3(Random.Range(14, 100), -3.35f, 0);
                            gameCon.enemy_Live.Add(melee_Current_Enemy_Object[random_Melee_Enemy_Spawm]);
                            melee_Enemy_Control[random_Melee_Enemy_Spawm].Add_Begin_Enemy();
                            melee_Enemy_Control[random_Melee_Enemy_Spawm].Add_Color_Start_Game(GameController.number_sortingLayer_Enemy);
                            // Removing the entry keeps each pooled object from being activated
                            // twice in one wave, so the pool shrinks by one per spawn; it must run
                            // after the lines above, which still read it through the old index.
                            melee_Current_Enemy_Object.RemoveAt(random_Melee_Enemy_Spawm);
                            // The counter is static and shared with gun spawns, so each new enemy
                            // of either type gets the next layer number.
                            GameController.number_sortingLayer_Enemy++;
                            gameCon.enemy_Live_List_Number++;
                            current_Melee_Enemy_Spawm++;
                            time_Spawm_Melee_Enemy = 0;

                            // Wrap example: 28 is handed out, the counter becomes 29, and it is
                            // reset to 1 for the next spawn.
                            if (GameController.number_sortingLayer_Enemy >= 29)
                            {
                                GameController.number_sortingLayer_Enemy = 1;
                            }
                        }
                    }

                    //spawm gun enemy
                    time_Spawm_Gun_Enemy += Time.deltaTime;
                    if (time_Spawm_Gun_Enemy >= 5.0f)
                    {
                        if (current_Gun_Enemy_Spawm < number_Gun_Enemy_Spawm)
                        {
                            // Same steps as the melee branch, with its own list, quota and 5 s
                            // timer; the removal again comes after the reads through the old
                            // index.
                            random_Gun_Enemy_Spawm = Random.Range(0, gun_Current_Enemy_Object.Count);
                            gun_Current_Enemy_Object[random_Gun_Enemy_Spawm].SetActive(true);
                            gun_Enemy_Control[random_Gun_Enemy_Spawm] = gun_Current_Enemy_Object[random_Gun_Enemy_Spawm].GetComponent<Gun_Enemy_Controller>();
                            gun_Current_Enemy_Object[random_Gun_Enemy_Spawm].transform.position = new Vector3(Random.Range(14, 100), -3.35f, 0);
                            gameCon.enemy_Live.Add(gun_Current_Enemy_Object[random_Gun_Enemy_Spawm]);
                            gun_Enemy_Control[random_Gun_Enemy_Spawm].Add_Begin_Enemy();
                            gun_Enemy_Control[random_Gun_Enemy_Spawm].Add_Color_Start_Game(GameController.number_sortingLayer_Enemy);
                            gun_Current_Enemy_Object.RemoveAt(random_Gun_Enemy_Spawm);
                            GameController.number_sortingLayer_Enemy++;
                            gameCon.enemy_Live_List_Number++;
                            current_Gun_Enemy_Spawm++;
                            time_Spawm_Gun_Enemy = 0;

                            if (GameController.number_sortingLayer_Enemy >= 29)
                            {
                                GameController.number_sortingLayer_Enemy = 1;
                            }
                        }
                    }

                    // enemy_Live_List_Number counts spawns of both types this wave. For example,
                    // with 7 melee and 2 gun enemies, the ninth spawn ends the wave.
                    if (gameCon.enemy_Live_List_Number >= gameCon.number_Compalete_Enemy_Spawm)
                    {
                        //reset khi hoan thanh spawm
                        is_State_Action = false;
                        // The counters are cleared for the next wave, but the two spawn timers are
                        // not, so leftover time carries over. Setting is_Compalete_Spawm_Enemy
                        // stops all of Update's work until that flag is cleared.
                        current_Melee_Enemy_Spawm = 0;
                        current_Gun_Enemy_Spawm = 0;
                        gameCon.enemy_Live_List_Number = 0;
                        gameCon.is_Compalete_Spawm_Enemy = true;
                    }
                }
            }
        }
    }
}
