/*
 * On a bullet hit, applies leg damage through the linked DamageManager if set, then runs base
 * handling.
 */
using UnityEngine;

public class BulletHitLeg : AS_BulletHiter {
	public DamageManager damagemanager;

	void Strat(){
	}
	
	public override void OnHit (RaycastHit hit, AS_Bullet bullet){
		if( damagemanager )
		{
		damagemanager.ApplyDamageLeg();	
		}
		
		base.OnHit(hit, bullet);

	}
}
