/*
 * Declares the callback type that reports bundle update progress and an optional error.
 */
using UnityEngine;

namespace TORVILOR
{
    public delegate void EventAssetsBundleUpdate(int index, int totalUpdate, string bundleName, string error = null);
}
