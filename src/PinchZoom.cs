using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PinchZoom : MonoBehaviour {

    public float perspectiveZoomSpeed;
    public float orthoZoomSpeed;
    public Transform zooCanvas;
    public ScrollRect zooScrollRect;
    public WaitForSeconds ScrollRectRefresh = new WaitForSeconds(0.2f);
    public Transform zooScrollRectTransform;
    public Vector3 touchPos;
    public Vector3 offset;
    public Vector3 newCanvasLocation;
    public bool singleTouchBool;


    void Start () {
        StartCoroutine("EnableScrollRect");
	}

    public IEnumerator EnableScrollRect()
    {
        while (true)
        {
            // The ScrollRect is turned back on within 0.2 s after a pinch ends.
            if (Input.touchCount < 2)
            {
                zooScrollRect.enabled = true;
            }
            yield return ScrollRectRefresh;
        }
    }

    // Update is called once per frame
    void Update () {

		// If there are two touches on the device...
		if (Input.touchCount == 2)
		{
            // Scrolling is turned off while two fingers are down so the view does not pan during a
            // zoom.
            zooScrollRect.enabled = false;
            // Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);

			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			// The difference is positive when the fingers move closer, which shrinks the scale.
			// Closing 20 px with orthoZoomSpeed 0.01 lowers the scale by 0.1.
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;


			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

			// ... change the zoom scale based on the change in distance between the touches.
			zooScrollRectTransform.localScale -= new Vector3(deltaMagnitudeDiff * orthoZoomSpeed * 0.5f, deltaMagnitudeDiff * orthoZoomSpeed * 0.5f);

			// Reset the scale when it falls below the minimum.
			if (zooScrollRectTransform.localScale.x < 1.2f)
			{
				// Only x is tested because x and y always change together. A scale can rest
				// between 1.2 and 1.3, but a dip below 1.2 jumps to 1.3.
				zooScrollRectTransform.localScale = new Vector3(1.3f, 1.3f, 1f);
			}
			// Keep the scale from going above the maximum.
			if (zooScrollRectTransform.localScale.x > 3.5f)
			{
				// 3.5 is a hard cap, clamped exactly.
				zooScrollRectTransform.localScale = new Vector3(3.5f, 3.5f, 1f);
			}
		}
	}
}
