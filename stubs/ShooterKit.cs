// Stand-in for the first-person shooter kit: only the flags the gameplay controllers set and read.
// Aiming, shooting, health and the radar are the kit's and are not rebuilt here.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
	public bool haveWeapon;
}

public class FPSPlayer : MonoBehaviour
{
	public static bool check;
}

public class RadarSystem : MonoBehaviour
{
}
