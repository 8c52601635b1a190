// Stand-in for the sniper kit (outside code, not the kit): only the members the scripts call.
using UnityEngine;

public class AS_Environment { }

public class AS_Bullet : MonoBehaviour { }

// What a bullet's hit is handed to; BulletHitLeg overrides OnHit and calls this base.
public class AS_BulletHiter : MonoBehaviour
{
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) { }
}

// The kit's action camera, which GameManager enables and disables.
public class AS_ActionCamera : MonoBehaviour { }
