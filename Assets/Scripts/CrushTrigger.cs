/// <summary>
/// Prints "YES" when this object's character controller hits a collider on a Player-tagged object.
/// </summary>
[System.Serializable]
public class CrushTrigger : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform speler;
	public float bloksoort = 0;

	public CrushTrigger()
	{
	}

	/// <summary>
	/// Unity calls this only while this object's character controller moves into a collider.
	/// </summary>
	public virtual void OnControllerColliderHit(UnityEngine.ControllerColliderHit hit)
	{
		if (hit.gameObject.tag == "Player")
		{
			print("YES");
		}
	}

	public virtual void Main()
	{
	}
}
