/*
 * Pages a scroll view across five pages. The left and right buttons step a page index between 1
 * and 5 and move a SpringPanel target by 1200 units per page, and Update shows the matching dot
 * texture.
 */
using UnityEngine;
public class ButtonScript:MonoBehaviour
{
	public GameObject Scrolling;
	public GameObject Dots;
	public Texture Dot1;
	public Texture Dot2;
	public Texture Dot3;
	public Texture Dot4;
	public Texture Dot5;
	int pos;
	int position;
	void Start () 
	{

	Scrolling = GameObject.Find("Scroll View");
	position = 5;
	}

	public void Update()
	{
	// The mapping runs in reverse: page 5 (the start) shows Dot1 and page 1 shows Dot5.
	if(position == 1)
	{
	Dots.GetComponent<UITexture>().mainTexture = Dot5;
	}
	if(position == 2)
	{
	Dots.GetComponent<UITexture>().mainTexture = Dot4;
	}
	if(position == 3)
	{
	Dots.GetComponent<UITexture>().mainTexture = Dot3;
	}
	if(position == 4)
	{
	Dots.GetComponent<UITexture>().mainTexture = Dot2;
	}
	if(position == 5)
	{
	Dots.GetComponent<UITexture>().mainTexture = Dot1;
	}
	}

	/// <summary>
	/// From the start (page 5, pos 0), four presses reach page 1 with target x = -4800. Further
	/// presses do nothing.
	/// </summary>
	public void LeftButton()
	{
		if(position > 1 && position <= 5)
		{
	   pos -= 1200;
	   position -= 1;
		Scrolling.GetComponent<SpringPanel>().target.x = pos;
		Scrolling.GetComponent<SpringPanel>().enabled = true;
		}
	}

	public void RightButton()
	{
		if(position >= 1 && position <= 4)
		{
		pos += 1200;
		position += 1;
		Scrolling.GetComponent<SpringPanel>().target.x = pos;
		Scrolling.GetComponent<SpringPanel>().enabled = true;
		}
	}

	public void Abort()
	{
	Application.LoadLevel("new_menu_Page");
	}
}
