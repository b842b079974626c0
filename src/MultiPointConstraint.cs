/*
 * Places this object at the weighted sum of the driver positions, either directly or by lerping
 * part of the way each step.
 */
using UnityEngine;

// Move this object to match position of other objects.
public class MultiPointConstraint : MultiConstraintBase
{				
	Vector3 GetTargetPosition()
	{
		Vector3 targetPosition = Vector3.zero;
		
		for(int i=0; i<drivers.Length; i++)
		{
			// With normalized weights 0.25 and 0.75, the result sits three quarters of the way
			// from the first driver to the second.
			targetPosition += drivers[i].influenceObject.position*drivers[i].weight;
		}
		
		return targetPosition;
	}
	
	protected override void ApplyRigid()
	{
		transform.position = GetTargetPosition();
	}
	
	protected override void ApplySmooth(float timestep)
	{
		Vector3 targetPosition = GetTargetPosition();
		
		float stepsize = timestep*rigidity;
		
		transform.position = Vector3.Lerp(transform.position, targetPosition, stepsize);
	}
}
