/*
 * Lets a tween id string start the show tween of every object registered under it.
 */
namespace milaTor.Widget.Extensions
{
    public static class UITweenExtensions
    {
        /// <summary>"id".ShowTween() is UITween.ShowTween("id").</summary>
        public static void ShowTween(this string tweenId)
        {
            UITween.ShowTween(tweenId);
        }
    }
}
