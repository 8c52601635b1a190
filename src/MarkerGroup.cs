/*
 * Exposes this object's required RectTransform, looked up on first access and then cached.
 */
using UnityEngine;

[RequireComponent(typeof(RectTransform))]
[AddComponentMenu("MiniMap/Marker Group")]

public class MarkerGroup : MonoBehaviour
{
	
	RectTransform _rectTransform;
	public RectTransform MarkerGroupRect
	{
		get 
			{
			if (!_rectTransform)
				_rectTransform = GetComponent<RectTransform>();
			return _rectTransform;
		}
	}
}
