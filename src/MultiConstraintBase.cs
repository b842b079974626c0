using UnityEngine;

[System.Serializable]
public class Influence
{
public float weight;
public Transform influenceObject;
}

public abstract class MultiConstraintBase : MonoBehaviour
{
	[SerializeField] protected Influence[] drivers;			// Blanace the influences of these drivers

	[SerializeField] bool smooth;							// Toggles a smooth orientation or orientation on the same frame.
	[SerializeField] protected bool useFixedUpdate;
	
	
	protected abstract void ApplyRigid(); 					// Relocate the object to the target position
	protected abstract void ApplySmooth(float timestep);	// Relocate the object to the target position over a short time
	
	[SerializeField] protected float rigidity = 1;			// Speed factor of the smooth movement towards the target
	
	/// <summary>
	/// Weights are normalized to sum to 1 once, at Awake, so later edits to them are not
	/// renormalized here.
	/// </summary>
	void Awake()
	{
		// Calculate total weight
		float totalWeight = 0;
		
		for(int i=0; i<drivers.Length; i++)
		{
			totalWeight += drivers[i].weight;
		}
		
		// Normalize the weights
		if(totalWeight > 0)
		{
			// For example, weights 1 and 3 become 0.25 and 0.75.
			totalWeight = 1f/totalWeight;
			
			for(int i=0; i<drivers.Length; i++)
			{
				drivers[i].weight*= totalWeight;
			}
		}
		else
		{
			print("WARNING: Point constraint with a total weight of 0 will not do anything.");
		}
	}
	
	protected virtual void Update()
	{
		// An empty driver list does nothing, which keeps the subclasses' drivers[0] accesses in
		// range.
		if(useFixedUpdate || drivers.Length == 0)
		{
			return;
		}
		
		if(smooth)
		{
			ApplySmooth(Time.deltaTime);
		}
		else
		{
			ApplyRigid();
		}
	}
	
	protected virtual void FixedUpdate()
	{
		if(!useFixedUpdate || drivers.Length == 0)
		{
			return;
		}
		
		if(smooth)
		{
			ApplySmooth(Time.fixedDeltaTime);
		}
		else
		{
			ApplyRigid();
		}
	}
}
