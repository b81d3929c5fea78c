/// <summary>
/// Offers one method per goat animation clip; each one plays that clip by name on the attached
/// legacy Animation component.
/// </summary>
[System.Serializable]
public class GoatAnimate : UnityEngine.MonoBehaviour
{
	public GoatAnimate()
	{
	}

	public virtual void Run()
	{
		this.animation.Play("run");
	}

	public virtual void Walk()
	{
		this.animation.Play("walk");
	}

	public virtual void Idle()
	{
		this.animation.Play("idleBreathe");
	}

	public virtual void RamAttack()
	{
		this.animation.Play("ramAttack");
	}

	public virtual void Main()
	{
	}
}
