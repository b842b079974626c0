/*
 * Moves and turns this object to a weighted blend of the driver transforms, whose weights the base
 * class normalizes at Awake. GetTargetPosition sums positions by weight and folds in the rotations
 * one slerp at a time. ApplyRigid sets the result directly, and ApplySmooth steps toward it.
 */
using UnityEngine;

// Move this object to match position of other objects.
public class MultiParentConstraint : MultiConstraintBase
{			
	void GetTargetPosition(out Vector3 targetPosition, out Quaternion targetRotation)
	{
		targetPosition = Vector3.zero;
		float weight = 0;
		targetRotation = drivers[0].influenceObject.rotation;
		
		for(int i=0; i<drivers.Length; i++)
		{
			targetPosition += drivers[i].influenceObject.position*drivers[i].weight;
			// The running total of the weights so far, driver 0 included, so that rotation blends
			// like position.
			weight += drivers[i].weight;
			
			if(i>0 && weight > 0)
			{
				// The fraction is this driver's weight over the running total, so with weights 0.5
				// and 0.5 the second slerp uses 0.5 and gives an even blend.
				targetRotation = Quaternion.Slerp(targetRotation, drivers[i].influenceObject.rotation, drivers[i].weight*(1f/weight));
			}
		}
	}
	
	protected override void ApplyRigid()
	{
		Vector3 targetPosition;
		Quaternion targetRotation;
		GetTargetPosition(out targetPosition, out targetRotation);
		
		transform.position = targetPosition;
		transform.rotation = targetRotation;
	}
	
	protected override void ApplySmooth(float timestep)
	{
		Vector3 targetPosition;
		Quaternion targetRotation;
		GetTargetPosition(out targetPosition, out targetRotation);
		
		float stepsize = timestep*rigidity;
		
		transform.position = Vector3.Lerp(transform.position, targetPosition, stepsize);
		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, stepsize);
	}
}
