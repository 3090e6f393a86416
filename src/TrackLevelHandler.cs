using UnityEngine;

/// <summary>
/// Counts, per road segment (0 and 1), how often it has jumped ahead in this run; init sets the
/// counts back for a new run.
/// </summary>
public class TrackLevelHandler : MonoBehaviour
{
	public int[] _iSegmentLoops = new int[2];

	public void updateLooping(int segment)
	{
		_iSegmentLoops[segment]++;
	}

	public void init()
	{
		for(int i = 0; i < _iSegmentLoops.Length; i++)
		{
			_iSegmentLoops[i] = 0;
		}
	}
}
