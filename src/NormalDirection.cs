using System;

/// <summary>
/// The faces a spline mesh is built with; both bits give a two-sided mesh.
/// </summary>
[Flags]
public enum NormalDirection
{
    Front = 1,
    Back = 2
}
