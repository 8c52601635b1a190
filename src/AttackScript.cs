/*
 * Drives an enemy that each frame re-finds the object tagged Guns, turns toward it and walks
 * forward until within 0.95 units. It then plays an attack and writes a camera-shake request to
 * PlayerPrefs. Update sets the shared Running flag before LookAt and RunForAttack read it.
 */
using UnityEngine;
using System.Collections;

public class AttackScript : MonoBehaviour {

	private float Distance;
	public static Transform Target;
	private CharacterController controller;
	private Animation anim;
	private static GameObject CameraShaking;
		
	private float attackRange = 15f;
	private float movespeed = 0.5f;
	private float Damping = 1;
	private bool Running = true;
    private float AttackAnimationChange = 1f;
	private int RunAnimation = 1;
	
	// Use this for initialization
	void Start () {

		anim = GetComponent<Animation>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		CameraShaking = GameObject.FindWithTag("Player");
		Target = GameObject.FindWithTag("Guns").transform;

		Distance = Vector3.Distance(Target.position,transform.position);
		
		// Between 0.95 and 1 unit neither branch runs, so Running keeps its last value and the
		// enemy does not flicker between walking and attacking.
		if (Distance <= 0.95f)
		{
			Running = false;
			StartCoroutine(AttackAnimationPlay());
		}
		if (Distance > 1f)
		{
			Running = true;
		}
		
		LookAt();
		RunForAttack();
	}
	
	void LookAt(){
			Quaternion rotation = Quaternion.LookRotation(Target.position - transform.position);
			// Scaling by deltaTime times Damping turns a fraction of the remaining angle each
			// frame, so the turn eases in.
			transform.rotation = Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime * 
				               Damping);
	}
	
	void RunForAttack()
	{
		if (Running)
		{
		transform.Translate(Vector3.forward * movespeed * Time.deltaTime);
			
			anim.Play ("walk1");
		}
		
	}
	
	IEnumerator AttackAnimationPlay()
	{
        if (AttackAnimationChange == 1)
        {
            anim.Play("attack1");
            PlayerPrefs.SetString("ShakeCamera","StartShakerCamera");
        }
        yield return null;
    }
	
}
