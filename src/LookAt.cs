/*
 * Turns this object to face target in Update or FixedUpdate, as useFixedUpdate selects, either
 * snapping at once or slerping toward the goal.
 */
using UnityEngine;

public class LookAt : MonoBehaviour
{
	[SerializeField] bool smooth; // Toggles a smooth orientation or orientation on the same frame.
	[SerializeField] bool useFixedUpdate;
	[SerializeField] Transform target;
	[SerializeField] float rigidity = 1;
	
	void Update()
	{
		if(useFixedUpdate)
		{
			return;
		}
		
		Apply(Time.deltaTime);
	}
	
	void FixedUpdate()
	{
		if(!useFixedUpdate)
		{
			return;
		}
		
		Apply(Time.fixedDeltaTime);
	}
	
	void Apply(float timestep)
	{
		Quaternion goal = Quaternion.LookRotation(target.position-transform.position, Vector3.up);
		
		if(smooth)
		{
			// The slerp fraction is timestep times rigidity; at 1 or more, the rotation reaches
			// the goal in that step.
			float stepsize = timestep*rigidity;
			
			transform.rotation = Quaternion.Slerp(transform.rotation, goal, stepsize);
		}
		else
		{
			transform.rotation = goal;
		}
	}
}
