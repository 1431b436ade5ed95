/*
 * Declares the Skin resource class's two static lists, plus a private constructor that blocks
 * outside instantiation.
 */
using System;
using System.Collections.Generic;
using TypeSafe;
using UnityEngine;
using Object = UnityEngine.Object;

public sealed partial class SRResources {
    public sealed partial class Skin {
        static IList<IResource> __ts_internal_resources;
        static IList<IResource> __ts_internal_recursiveLookupCache;

        Skin() {}
    }
}
