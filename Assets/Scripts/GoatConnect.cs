/// <summary>
/// While a Player-tagged collider is inside this trigger, it is parented to this object, so it
/// moves along.
/// </summary>
[System.Serializable]
public class GoatConnect : UnityEngine.MonoBehaviour
{
	public GoatConnect()
	{
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "Player")
		{
			other.transform.parent = this.gameObject.transform;
		}
	}

	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		// Any exiting collider is unparented, tagged or not.
		other.transform.parent = null;
	}

	public virtual void Main()
	{
	}
}
