/*
 * Scrolls the objectives window by dragging: while the left button is held, each frame the pointer
 * moves up lowers ObjectiveWindow.OWtopSize by 70 until it passes -1300, and moving down raises it
 * by 70 until it passes 220.
 */
using UnityEngine;

public class ObjectiveSlider : MonoBehaviour {
	int i;
	float prevY;
	float newY;

	void Update () {	
			
		if (Input.GetMouseButton (0)) {
			if (Input.GetMouseButtonDown (0)) {

				prevY = Input.mousePosition.y;

				newY = prevY;

			}
			
			else {
				
				newY = Input.mousePosition.y;
								
				if (newY > prevY) {
				if (ObjectiveWindow.OWtopSize > -1300)
					ObjectiveWindow.OWtopSize = ObjectiveWindow.OWtopSize - 70;	
				prevY = newY;
				}
								
				else {	
					if (newY < prevY){
					
							
						if (ObjectiveWindow.OWtopSize < 220)
							ObjectiveWindow.OWtopSize = ObjectiveWindow.OWtopSize + 70;
												
							prevY = newY;
					}
				}
			}		
		}
	}
}
