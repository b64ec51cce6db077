/*
 * Adds nothing to EnemyController; the tests tell gun enemies apart by this type alone.
 */
using UnityEngine;

public class Gun_Enemy_Controller : EnemyController {
}
