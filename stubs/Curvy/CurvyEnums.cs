// Stand-in for Curvy's enums (FluffyUnderware.Curvy): how a mover treats the spline's ends, and the loop a component updates in.
namespace FluffyUnderware.Curvy
{
    public enum CurvyClamping { Clamp, Loop, PingPong }
    public enum CurvyUpdateMethod { Update, LateUpdate, FixedUpdate }
}
