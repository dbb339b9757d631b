// Stand-in for Microsoft's CCR/DSS runtime (Microsoft.Dss.Core.Transforms), which no registry serves.
using System;
using System.Collections.Generic;
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Dss.Core.Transforms
{
    public class TransformBase
    {
        internal static readonly Dictionary<Type, Transform> ProxyTransforms = new Dictionary<Type, Transform>();
        internal static readonly Dictionary<Type, Transform> SourceTransforms = new Dictionary<Type, Transform>();

        public static void AddProxyTransform(Type type, Transform transform) { ProxyTransforms[type] = transform; }

        public static void AddSourceTransform(Type type, Transform transform) { SourceTransforms[type] = transform; }
    }
}
