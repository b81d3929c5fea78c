/// <summary>
/// A Unity component whose Start, Update and Main hooks are all empty.
/// </summary>
[System.Serializable]
public class CharacterController : UnityEngine.MonoBehaviour
{
	public CharacterController()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
