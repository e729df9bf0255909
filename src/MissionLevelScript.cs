/*
 * Wires a click on the scene object named Flight0 to SelectionButton, which hides that object's
 * UITexture and sets the static Selected flag; GOButton sets the static Go flag.
 */
using UnityEngine;

public class MissionLevelScript : MonoBehaviour
{
    private RaycastHit hitt;
    public static bool Go;
        public static bool Selected = true;
    private void Start()
    {
        GameObject.Find("Flight0").GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(SelectionButton));
    }

    private void Update()
    {
    }
	
		public void GOButton()
		{
			Go=true;
		}

        public void SelectionButton()
        {
            GameObject.Find("Flight0").GetComponent<UITexture>().enabled = false;
            Selected = true;
            print("Selected");
        }

        public void Test()
        {
        }
    
}
