// Stand-in for UniRate, the rating prompt service: with no store here it only says what it would show.
using UnityEngine;

public class UniRate
{
	public delegate void OnUserAttemptToRateDelegate();
	public event OnUserAttemptToRateDelegate OnUserAttemptToRate;
	public static readonly UniRate Instance = new UniRate();

	public void RateIfNetworkAvailable()
	{
		Debug.Log("Rate: no network, the store page is not opened");
	}

	public void PromptIfNetworkAvailable()
	{
		Debug.Log("Rate: no network, the rating prompt is not shown");
	}
}
