/// <summary>How the follow camera turns after its target: each axis on its own, or all axes as one rotation.</summary>
public enum CameraMotionType
{
    FreeMode,
    AxleSingleLerpMode
}
