/*
 * Scrolls the About window by dragging. Each frame the held pointer moves up, AboutWindow.topSize
 * drops by 25. Each frame it moves down, topSize rises by 25. The drag distance does not change
 * the step.
 */
using UnityEngine;

public class Slider : MonoBehaviour {

	int i;
	float prevY, newY;
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButton(0))
		{
			// The press frame only records the start point, so the window never jumps on the first
			// frame.
			if(Input.GetMouseButtonDown(0))
			{
				prevY = Input.mousePosition.y;
				newY = prevY;
			}
			else
			{
				newY = Input.mousePosition.y;

				if( newY > prevY )
				{
					if(AboutWindow.topSize > -650){
						AboutWindow.topSize -= 25;

					}
					prevY = newY;
				}

				else if( newY < prevY )
				{
					if(AboutWindow.topSize < 198){
						AboutWindow.topSize += 25;
					}
					prevY = newY;
				}
				
			}
		}
	}
}
