/*
 * Pans the main camera sideways while the left or right arrow key is held, at a tenth of the
 * visible world width per second; left wins if both keys are down.
 */
using UnityEngine;

namespace DigitalRuby.WeatherMaker
{
    public class WeatherMakerDemoScript2D : MonoBehaviour
    {
        private void Start()
        {
        }

        private void Update()
        {
            Vector3 min = Camera.main.ViewportToWorldPoint(Vector3.zero);
            Vector3 max = Camera.main.ViewportToWorldPoint(Vector3.one);
            // Width comes from the viewport corners, so pan speed follows zoom: a view 20 units
            // wide moves 2 units per second.
            float width = max.x - min.x;

            if (Input.GetKey(KeyCode.LeftArrow))
            {
                Camera.main.transform.Translate(Time.deltaTime * -(width * 0.1f), 0.0f, 0.0f);
            }
            else if (Input.GetKey(KeyCode.RightArrow))
            {
                Camera.main.transform.Translate(Time.deltaTime * (width * 0.1f), 0.0f, 0.0f);
            }
        }
    }
}
