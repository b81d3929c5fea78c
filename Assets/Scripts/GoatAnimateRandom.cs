/// <summary>
/// Loops the goat through five animation clips at random. Start picks the first clip. Each clip
/// method then plays its clip and uses Invoke to schedule one of the other four after a fixed
/// delay. The chain therefore never ends, and the same clip never plays twice in a row.
/// </summary>
[System.Serializable]
public class GoatAnimateRandom : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Every method overwrites this with its latest roll.
	/// </summary>
	public int ran = 0;

	public GoatAnimateRandom()
	{
	}

	public virtual void Start()
	{
		// The integer overload of Random.Range excludes its maximum, so the roll is 1 to 5, one
		// value per state.
		ran = UnityEngine.Random.Range(1, 6);
		if (ran == 1)
		{
			RamAttack();
		}
		else if (ran == 2)
		{
			IdleEat();
		}
		else if (ran == 3)
		{
			IdleBreath();
		}
		else if (ran == 4)
		{
			Angry1();
		}
		else if (ran == 5)
		{
			Angry2();
		}
	}

	public virtual void RamAttack()
	{
		this.animation.Play("ramAttack");
		// The roll is 1 to 4, and each value maps to one of the four other states. Invoke finds
		// targets by method-name string, so a renamed method silently breaks the chain. Calling
		// any of these methods from outside starts a second chain.
		ran = UnityEngine.Random.Range(1, 5);
		if (ran == 1)
		{
			Invoke("IdleEat", 1.16f);
		}
		if (ran == 2)
		{
			Invoke("IdleBreath", 1.16f);
		}
		if (ran == 3)
		{
			Invoke("Angry1", 1.16f);
		}
		if (ran == 4)
		{
			Invoke("Angry2", 1.16f);
		}
	}

	public virtual void IdleEat()
	{
		this.animation.Play("idleEat");
		// The next clip waits 13.8 seconds.
		ran = UnityEngine.Random.Range(1, 5);
		if (ran == 1)
		{
			Invoke("RamAttack", 13.8f);
		}
		if (ran == 2)
		{
			Invoke("IdleBreath", 13.8f);
		}
		if (ran == 3)
		{
			Invoke("Angry1", 13.8f);
		}
		if (ran == 4)
		{
			Invoke("Angry2", 13.8f);
		}
	}

	public virtual void IdleBreath()
	{
		this.animation.Play("idleBreathe");
		// The breathing clip and both angry clips hand over after 2 seconds.
		ran = UnityEngine.Random.Range(1, 5);
		if (ran == 1)
		{
			Invoke("RamAttack", 2);
		}
		if (ran == 2)
		{
			Invoke("IdleEat", 2);
		}
		if (ran == 3)
		{
			Invoke("Angry1", 2);
		}
		if (ran == 4)
		{
			Invoke("Angry2", 2);
		}
	}

	public virtual void Angry1()
	{
		this.animation.Play("angry1");
		ran = UnityEngine.Random.Range(1, 5);
		if (ran == 1)
		{
			Invoke("RamAttack", 2);
		}
		if (ran == 2)
		{
			Invoke("IdleEat", 2);
		}
		if (ran == 3)
		{
			Invoke("IdleBreath", 2);
		}
		if (ran == 4)
		{
			Invoke("Angry2", 2);
		}
	}

	public virtual void Angry2()
	{
		this.animation.Play("angry2");
		ran = UnityEngine.Random.Range(1, 5);
		if (ran == 1)
		{
			Invoke("RamAttack", 2);
		}
		if (ran == 2)
		{
			Invoke("IdleEat", 2);
		}
		if (ran == 3)
		{
			Invoke("IdleBreath", 2);
		}
		if (ran == 4)
		{
			Invoke("Angry1", 2);
		}
	}

	public virtual void Main()
	{
	}
}
