/*
 * Toggles each scheduled object once, on the frame where RealTime.measure first passes its measure
 * since the previous frame.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ActivateSchedule : MonoBehaviour 
{
	[SerializeField] ActiveEvent[] data;
	private float pt;
	
	void Update()
	{	
		float t = RealTime.measure;
		
		for(int i = 0; i < data.Length; i++)
		{
			if(data[i].measure > pt && data[i].measure <= t)
			{
				data[i].obj.SetActive(data[i].enable);
			}
		}
		pt = t;
	}
}
