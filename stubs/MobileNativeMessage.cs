// Stand-in for the phone's native message box: it shows the message by logging it.
using UnityEngine;

public class MobileNativeMessage
{
	public MobileNativeMessage(string title, string message)
	{
		Debug.Log("Message: " + title + " - " + message);
	}
}
