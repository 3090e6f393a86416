/*
 * Holds a scene reference to a GameObject; Start does nothing.
 */
using UnityEngine;

public class PlayerStatusHandler : MonoBehaviour
{
	public GameObject _loadedDiedPlayer;
	
	void Start()
	{
	}
}
