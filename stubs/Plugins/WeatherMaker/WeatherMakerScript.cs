// Stands in for Weather Maker (namespace DigitalRuby.WeatherMaker), the weather and day/night system
// that WeatherSystem drives. WeatherMakerScript holds the wanted weather: the precipitation type
// and intensity, clouds and time of day (seconds since midnight). Each frame it moves the intensity
// of the chosen precipitation's script toward PrecipitationIntensity, and every other script's
// toward 0, over PrecipitationChangeDuration seconds. While DayNightScript is enabled the time of day
// runs with the clock and the sun turns with it (below the horizon at midnight, overhead at noon).
// The scripts, sun and light are the children that the prefab wires to these fields; nothing is
// drawn by the headless engine.
using UnityEngine;

namespace DigitalRuby.WeatherMaker
{
    public enum WeatherMakerPrecipitationType { None, Rain, Snow, Sleet, Hail }

    public enum WeatherMakerCloudType { None, Medium }

    public class WeatherMakerScript : MonoBehaviour
    {
        public WeatherMakerPrecipitationType Precipitation;
        public float PrecipitationIntensity, PrecipitationChangeDuration, PrecipitationChangeThreshold;
        public bool PrecipitationCollisionEnabled;
        public WeatherMakerCloudType Clouds;
        public float CloudChangeDuration;
        public float TimeOfDay;
        public WeatherMakerFallingParticleScript RainScript, SnowScript, SleetScript, HailScript;
        public WeatherMakerThunderAndLightningScript LightningScript;
        public WeatherMakerDayNightCycleScript DayNightScript;
        public WeatherMakerCelestialObject Sun;

        void Update()
        {
            Fall(RainScript, WeatherMakerPrecipitationType.Rain);
            Fall(SnowScript, WeatherMakerPrecipitationType.Snow);
            Fall(SleetScript, WeatherMakerPrecipitationType.Sleet);
            Fall(HailScript, WeatherMakerPrecipitationType.Hail);
        }

        void Fall(WeatherMakerFallingParticleScript script, WeatherMakerPrecipitationType type)
        {
            if (script == null || !script.enabled) return;
            float goal = Precipitation == type ? PrecipitationIntensity : 0;
            float step = PrecipitationChangeDuration > 0 ? Time.deltaTime / PrecipitationChangeDuration : 1;
            script.Intensity += Mathf.Clamp(goal - script.Intensity, -step, step);
            if (Mathf.Abs(script.Intensity - script.ShownIntensity) >= PrecipitationChangeThreshold || script.Intensity == goal)
                script.CheckForIntensityChange();
        }
    }

    /// <summary>Rain, snow, sleet or hail: Intensity is wanted, ShownIntensity is what falls.</summary>
    public class WeatherMakerFallingParticleScript : MonoBehaviour
    {
        public float Intensity;
        public float ShownIntensity { get; private set; }

        public void CheckForIntensityChange() => ShownIntensity = Intensity;
    }

    public class WeatherMakerThunderAndLightningScript : MonoBehaviour
    {
        public bool EnableLightning;
    }

    public class WeatherMakerCelestialObject : MonoBehaviour
    {
        public Light Light;
        public Transform Transform => transform;
    }

    public class WeatherMakerDayNightCycleScript : MonoBehaviour
    {
        WeatherMakerScript weather;
        WeatherMakerScript Weather => weather != null ? weather : weather = GetComponentInParent<WeatherMakerScript>();

        void Update()
        {
            Weather.TimeOfDay = (Weather.TimeOfDay + Time.deltaTime) % 86400f;
            UpdateSun();
        }

        /// <summary>Turns the sun to the time of day.</summary>
        public void UpdateSun() => Weather.Sun.Transform.localRotation = Quaternion.Euler(Weather.TimeOfDay / 86400f * 360f - 90f, 0, 0);
    }
}
