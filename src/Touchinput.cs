/*
 * Moves the assigned player sideways at 5 units per second while the first touch rests still on
 * the left or right half of the screen.
 */
using UnityEngine;

public class Touchinput : MonoBehaviour {
    public GameObject player;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.touchCount > 0) {
            Touch _touch = Input.GetTouch(0);
            if(_touch.phase == TouchPhase.Stationary) {
                Vector2 _touchPosition = Input.GetTouch(0).position;
                // Dividing by 2d keeps the fraction: a width of 1081 gives 540.5.
                double _halfScreenWidth = Screen.width / 2d;

                if(_touchPosition.x < _halfScreenWidth) {
                    player.transform.Translate(Vector3.left * 5 * Time.deltaTime);
                }
                else if (_touchPosition.x > _halfScreenWidth) {
                    player.transform.Translate(Vector3.right * 5 * Time.deltaTime);
                }
            }
        }
    }
}
