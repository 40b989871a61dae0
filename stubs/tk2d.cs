// Stand-in for 2D Toolkit (sprites, text meshes and buttons): it keeps what the scripts set, draws nothing.
using UnityEngine;

public class tk2dFontData : Object
{
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public string spriteName;

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public tk2dFontData font;
	public Color color = new Color(1f, 1f, 1f, 1f);

	public void Commit()
	{
	}
}

public class tk2dUIItem : MonoBehaviour
{
	public GameObject sendMessageTarget;
	public string SendMessageOnClickMethodName = "";

	public void SimulateClick()
	{
		if (sendMessageTarget != null && SendMessageOnClickMethodName != "")
		{
			sendMessageTarget.SendMessage(SendMessageOnClickMethodName, this);
		}
	}
}
