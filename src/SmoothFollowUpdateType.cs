/// <summary>The frame message in which the follow camera moves.</summary>
public enum SmoothFollowUpdateType
{
    Update,
    LateUpdate,
    FixedUpdate
}
