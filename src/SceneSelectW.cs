/*
 * A widget type with no behaviour beyond its base Widget.
 */
using UnityEngine;
using milaTor.Widget;

public class SceneSelectW : milaTor.Widget.Widget {
}
