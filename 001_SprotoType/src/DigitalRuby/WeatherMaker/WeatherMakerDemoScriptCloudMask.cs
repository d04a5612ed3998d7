/*
 * Holds a WeatherMakerScript reference set in the Inspector; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace DigitalRuby.WeatherMaker
{
    public class WeatherMakerDemoScriptCloudMask : MonoBehaviour
    {
        public WeatherMakerScript WeatherScript;

        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}
