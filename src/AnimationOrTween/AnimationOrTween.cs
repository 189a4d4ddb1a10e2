namespace AnimationOrTween
{
	/// <summary>
	/// Direction indicates what's happening to the target, such as whether it's being enabled or disabled.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Toggle (0) sits between the signed directions, Reverse -1 and Forward +1.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	public enum DisableCondition
	{
		/// <summary>
		/// The signs match Direction: -1 disables after reverse, 1 after forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
