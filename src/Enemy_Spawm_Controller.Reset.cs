using UnityEngine;

public partial class Enemy_Spawm_Controller : MonoBehaviour {
    /// <summary>
    /// Appends to the current lists without clearing them, so calling twice duplicates entries;
    /// counts above the start list sizes throw IndexOutOfRangeException.
    /// </summary>
    public void Set_Resert_Enemy_Spawm() {
        //สปาวน์ ฟีวแมน เริ่มต้น
        for (int melee_Start_Spawm = 0; melee_Start_Spawm < number_Melee_Enemy_Spawm; melee_Start_Spawm ++) {
            melee_Current_Enemy_Object.Add(melee_Start_Enemy_Object[melee_Start_Spawm]);
        }
        //สปาวน์ ฟีวแมนพกคลัม เริ่มต้น
        for (int gun_Start_Spawm = 0; gun_Start_Spawm < number_Gun_Enemy_Spawm; gun_Start_Spawm ++) {
            gun_Current_Enemy_Object.Add(gun_Start_Enemy_Object[gun_Start_Spawm]);
        }
    }
    
}
