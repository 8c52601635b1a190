using UnityEngine;

public class DamageManager : MonoBehaviour {

	// Zombies killed in this level. GameManager zeroes it when the level loads.
	public static int Kill;
	// A zombie takes two leg shots: the first wounds it, the second kills it.
	public int LegHits = 2;

	public void ApplyDamageLeg()
	{
		if (LegHits <= 0)
		{
			return;
		}
		LegHits--;
		if (LegHits == 0)
		{
			Kill++;
			Destroy(gameObject);
		}
	}
}
