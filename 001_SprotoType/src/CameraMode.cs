//镜头模式
public enum CameraMode
{
    /// <summary>
    /// Implicit values 0 to 4; Login is the default value.
    /// </summary>
    Login,
    Main,
    Battle,
    MiniMap,	//小地图专用相机
    CG,//视频CG模式
}
