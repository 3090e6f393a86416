using UnityEngine;

public delegate void animationComplete(GameObject pObject);

/// <summary>
/// Moves a menu item between its place and _vOffset away from it over _fDuration, then calls
/// onCallBack with the item (later, never inside beginEntryAnimation).
/// </summary>
public class MenuItemAnim : MonoBehaviour
{
	public Vector3 _vOffset = new Vector3(1, 0, 0);
	public float _fDuration = 0.3f;
	public animationComplete onCallBack;

	Vector3 mvPlace;

	void Awake()
	{
		mvPlace = transform.position;
	}

	protected void Move(Vector3 from, Vector3 to)
	{
		StartCoroutine(Moving(from, to));
	}

	protected Vector3 Place
	{
		get { return mvPlace; }
	}

	System.Collections.IEnumerator Moving(Vector3 from, Vector3 to)
	{
		float elapsed = 0;
		transform.position = from;
		do
		{
			yield return null;
			elapsed += Time.deltaTime;
			float t = Mathf.Clamp01(elapsed / _fDuration);
			transform.position = from + (to - from) * t;
		}
		while(elapsed < _fDuration);
		if(onCallBack != null)
		{
			onCallBack(gameObject);
		}
	}
}
