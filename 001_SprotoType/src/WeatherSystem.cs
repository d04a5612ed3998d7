/*
 * Drives a WeatherMaker controller. Init clears precipitation, sets the time of day from the local
 * clock, starts the system disabled and subscribes to scene transfers. When enabled, day and night
 * follow the clock; when disabled, the sun is frozen and all weather is cleared. SetWeatherType
 * applies a numeric weather code only while enabled and only when the stored weather flag is
 * nonzero, and it remembers the code so ResumeWeather can apply it again.
 */
using System;
using DigitalRuby.WeatherMaker;
using UnityEngine;

public class WeatherSystem : SingletonMono<WeatherSystem>
{
    private WeatherMakerScript weatherMakerScript;
    private WeatherType weatherType;
    public bool isEnable { get; private set; }

    public override void Init()
    {
        base.Init();

        // Searches this object and its children; if none is found, the next line throws.
        weatherMakerScript = GetComponentInChildren<WeatherMakerScript>();
        
        weatherMakerScript.Precipitation = WeatherMakerPrecipitationType.None;
        weatherMakerScript.PrecipitationChangeDuration = 10;
        weatherMakerScript.PrecipitationCollisionEnabled = false;

        // Time of day is in seconds since midnight, so 14:30 gives 52200.
        weatherMakerScript.TimeOfDay = (float) DateTime.Now.TimeOfDay.TotalSeconds;
        SetEnable(false);

        EventManager.OnSceneTransfer.AddEventListener(OnSceneTransfer);
    }

    public void SetEnable(bool enable)
    {
        isEnable = enable;

        if (isEnable)
        {
            weatherMakerScript.TimeOfDay = (float) DateTime.Now.TimeOfDay.TotalSeconds;
            weatherMakerScript.DayNightScript.enabled = true;
            weatherMakerScript.Sun.Light.intensity = 1.1f;
        }
        else
        {
            weatherMakerScript.DayNightScript.enabled = false;
            // While the day/night script is off, the sun keeps an identity rotation.
            weatherMakerScript.Sun.Transform.localRotation = Quaternion.identity;
            weatherMakerScript.Sun.Light.intensity = 1.0f;
            CloseWeather();
        }
    }
    public void SetSunType(SunType type)
    {
        // All sun types use an intensity of 1.1.
        weatherMakerScript.Sun.Light.intensity = 1.1f;
        switch (type)
        {
            case SunType.Normal:
                weatherMakerScript.TimeOfDay = (float) DateTime.Now.TimeOfDay.TotalSeconds;
                weatherMakerScript.DayNightScript.enabled = true;
                break;
            case SunType.Sun:
                // 12 x 3600 = 43200 seconds, which is noon. Because the day/night script is off,
                // UpdateSun is called once to move the sun to that time.
                weatherMakerScript.TimeOfDay = 12.0f * 60.0f * 60.0f;
                weatherMakerScript.DayNightScript.enabled = false;
                weatherMakerScript.DayNightScript.UpdateSun();
              
                break;
            case SunType.Night:
                // 24 x 3600 = 86400 seconds, the end of the day.
                weatherMakerScript.TimeOfDay = 24.0f * 60.0f * 60.0f;
                weatherMakerScript.DayNightScript.enabled = false;
                weatherMakerScript.DayNightScript.UpdateSun();
                break;
        }
    }
    public void SetSystemSunType()
    {
        weatherMakerScript.Sun.Light.intensity = 1.1f;
        // The stored int is cast straight to SunType. A value that matches no case changes only
        // the light intensity.
        SunType  sunType =(SunType)LocalStore.GetIntValue(LocalName.SunType, 0);
        switch (sunType)
        {
            case SunType.Normal:
                weatherMakerScript.TimeOfDay = (float) DateTime.Now.TimeOfDay.TotalSeconds;
                weatherMakerScript.DayNightScript.enabled = true;
                break;
            case SunType.Sun:
                weatherMakerScript.TimeOfDay = 12.0f * 60.0f * 60.0f;
                weatherMakerScript.DayNightScript.enabled = false;
                weatherMakerScript.DayNightScript.UpdateSun();
              
                break;
            case SunType.Night:
                weatherMakerScript.TimeOfDay = 24.0f * 60.0f * 60.0f;
                weatherMakerScript.DayNightScript.enabled = false;
                weatherMakerScript.DayNightScript.UpdateSun();
                break;
        }
    }
    private void OnSceneTransfer(long curMap, long lastMap)
    {
        // While disabled there is nothing to clear, since disabling already called CloseWeather.
        if (!isEnable)
        {
            return;
        }
        CloseWeather();
    }

    public void CloseWeather()
    {
        // Resetting weatherType to None means ResumeWeather does nothing until SetWeatherType runs
        // again, including after a scene transfer.
        weatherType = WeatherType.None;
        weatherMakerScript.PrecipitationIntensity = 0.0f;
        weatherMakerScript.PrecipitationChangeDuration = 0.0f;
        weatherMakerScript.PrecipitationChangeThreshold = 0.0f;
        weatherMakerScript.LightningScript.EnableLightning = false;
        weatherMakerScript.Clouds = WeatherMakerCloudType.None;
        weatherMakerScript.Precipitation = WeatherMakerPrecipitationType.None;
        // Each intensity is set to zero and then CheckForIntensityChange is called so the change
        // takes effect before the script is disabled.
        weatherMakerScript.SnowScript.Intensity = 0.0f;
        weatherMakerScript.SnowScript.CheckForIntensityChange();
        weatherMakerScript.SleetScript.Intensity = 0.0f;
        weatherMakerScript.SleetScript.CheckForIntensityChange();
        weatherMakerScript.RainScript.Intensity = 0.0f;
        weatherMakerScript.RainScript.CheckForIntensityChange();
        weatherMakerScript.HailScript.Intensity = 0.0f;
        weatherMakerScript.HailScript.CheckForIntensityChange();
        weatherMakerScript.SnowScript.enabled = false;
        weatherMakerScript.SleetScript.enabled = false;
        weatherMakerScript.RainScript.enabled = false;
        weatherMakerScript.HailScript.enabled = false;
    }

    public void ResumeWeather()
    {
        if (weatherType == WeatherType.None)
        {
            return;
        }

        // Goes through the same checks on the enable state and the stored flag as any other call.
        SetWeatherType((int) weatherType);
    }
    
    public override void UnInit()
    {
        base.UnInit();
        
        // Unsubscribes the handler that Init added.
        EventManager.OnSceneTransfer.RemoveListener(OnSceneTransfer);
    }

    public void SetWeatherType(int type)
    {
        if (!isEnable)
        {
            return;
        }
        //天气开关
        if (LocalStore.GetIntValue(LocalName.WeatherFlg, 0) == 0)
        {
            return;
        }

        // The code is stored only after both checks pass, so a blocked call leaves the remembered
        // weather unchanged.
        weatherType = (WeatherType) type;

        weatherMakerScript.PrecipitationChangeDuration = 3.0f;
        weatherMakerScript.PrecipitationChangeThreshold = 0.1f;

        // Codes below 5 are cast directly to a precipitation type at intensity 0.3 with no
        // lightning. Code 5 is rain at 0.7 with lightning.
        if (type < 5)
        {
            weatherMakerScript.Precipitation = (WeatherMakerPrecipitationType) type;
            weatherMakerScript.PrecipitationIntensity = 0.3f;
            weatherMakerScript.LightningScript.EnableLightning = false;
        }
        else if (type == 5)
        {
            weatherMakerScript.Precipitation = WeatherMakerPrecipitationType.Rain;
            weatherMakerScript.PrecipitationIntensity = 0.7f;
            weatherMakerScript.LightningScript.EnableLightning = true;
        }
        else if (type == 7)
        {
            weatherMakerScript.Precipitation = WeatherMakerPrecipitationType.Rain;
            weatherMakerScript.PrecipitationIntensity = 1.0f;
        }
        else if (type == 8)
        {
            weatherMakerScript.Precipitation = WeatherMakerPrecipitationType.Rain;
            weatherMakerScript.LightningScript.EnableLightning = true;
            weatherMakerScript.CloudChangeDuration = 10.0f;
            weatherMakerScript.PrecipitationIntensity = 0.5f;
            weatherMakerScript.Clouds = WeatherMakerCloudType.Medium;
        }

        // CloseWeather disables these four scripts, so they are switched back on here for any
        // weather code.
        weatherMakerScript.SnowScript.enabled = true;
        weatherMakerScript.SleetScript.enabled = true;
        weatherMakerScript.RainScript.enabled = true;
        weatherMakerScript.HailScript.enabled = true;
    }
}
