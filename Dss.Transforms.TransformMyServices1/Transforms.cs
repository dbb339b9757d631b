/*
 * Converts the MyServices1 state, ToInt and GetNow message types between their MyServices1 and
 * MyServices1.Proxy forms, and registers each converter with TransformBase. Each pair of static
 * methods maps one type in each direction. The request and response converters build a new target
 * object and copy its single field across, while the state converters copy nothing. The static
 * constructor creates the shared proxy state object and then calls Register, so registration
 * happens once, before any member of the class is first used.
 */
#pragma warning disable 1591

namespace Dss.Transforms.TransformMyServices1
{
    using System;
    using Microsoft.Dss.Core.Transforms;

    public class Transforms : TransformBase
    {
        /// <summary>
        /// Created once in the static constructor and handed out by the state source-to-proxy
        /// converter. Every caller receives this same object, so a change made through one result
        /// is seen by all of them.
        /// </summary>
        static MyServices1.Proxy.MyServices1State _instance_MyServices1_Proxy_MyServices1State;
        /// <summary>
        /// The argument is never read: the result is always a new, default MyServices1State,
        /// whatever state is passed in.
        /// </summary>
        public static object Transform_MyServices1_Proxy_MyServices1State_TO_MyServices1_MyServices1State(object transformFrom)
        {
            MyServices1.MyServices1State dst = new MyServices1.MyServices1State();
            return dst;
        }

        /// <summary>
        /// Returns the shared instance rather than a copy, so none of the source state's contents
        /// are carried over.
        /// </summary>
        public static object Transform_MyServices1_MyServices1State_TO_MyServices1_Proxy_MyServices1State(object ignore)
        {
            return _instance_MyServices1_Proxy_MyServices1State;
        }

        /// <summary>
        /// Copies the String field only. The 'as' cast yields null when transformFrom is null or of
        /// another type, and the read of src.String then throws NullReferenceException. The other
        /// message converters behave the same way.
        /// </summary>
        public static object Transform_MyServices1_Proxy_ToIntRequest_TO_MyServices1_ToIntRequest(object transformFrom)
        {
            MyServices1.ToIntRequest dst = new MyServices1.ToIntRequest();
            MyServices1.Proxy.ToIntRequest src = transformFrom as MyServices1.Proxy.ToIntRequest;
            dst.String= src.String;
            return dst;
        }

        public static object Transform_MyServices1_ToIntRequest_TO_MyServices1_Proxy_ToIntRequest(object transformFrom)
        {
            MyServices1.Proxy.ToIntRequest dst = new MyServices1.Proxy.ToIntRequest();
            MyServices1.ToIntRequest src = transformFrom as MyServices1.ToIntRequest;
            dst.String= src.String;
            return dst;
        }

        /// <summary>
        /// Response converters mirror the request ones, copying one field in each direction: ToInt
        /// here and GetNow below.
        /// </summary>
        public static object Transform_MyServices1_Proxy_ToIntResponse_TO_MyServices1_ToIntResponse(object transformFrom)
        {
            MyServices1.ToIntResponse dst = new MyServices1.ToIntResponse();
            MyServices1.Proxy.ToIntResponse src = transformFrom as MyServices1.Proxy.ToIntResponse;
            dst.ToInt= src.ToInt;
            return dst;
        }

        public static object Transform_MyServices1_ToIntResponse_TO_MyServices1_Proxy_ToIntResponse(object transformFrom)
        {
            MyServices1.Proxy.ToIntResponse dst = new MyServices1.Proxy.ToIntResponse();
            MyServices1.ToIntResponse src = transformFrom as MyServices1.ToIntResponse;
            dst.ToInt= src.ToInt;
            return dst;
        }

        public static object Transform_MyServices1_Proxy_GetNowResponse_TO_MyServices1_GetNowResponse(object transformFrom)
        {
            MyServices1.GetNowResponse dst = new MyServices1.GetNowResponse();
            MyServices1.Proxy.GetNowResponse src = transformFrom as MyServices1.Proxy.GetNowResponse;
            dst.GetNow= src.GetNow;
            return dst;
        }

        public static object Transform_MyServices1_GetNowResponse_TO_MyServices1_Proxy_GetNowResponse(object transformFrom)
        {
            MyServices1.Proxy.GetNowResponse dst = new MyServices1.Proxy.GetNowResponse();
            MyServices1.GetNowResponse src = transformFrom as MyServices1.GetNowResponse;
            dst.GetNow= src.GetNow;
            return dst;
        }

        /// <summary>
        /// Carries DateTimeFormat across unchanged. No check or default is applied, so a null
        /// format stays null.
        /// </summary>
        public static object Transform_MyServices1_Proxy_GetNowRequest_TO_MyServices1_GetNowRequest(object transformFrom)
        {
            MyServices1.GetNowRequest dst = new MyServices1.GetNowRequest();
            MyServices1.Proxy.GetNowRequest src = transformFrom as MyServices1.Proxy.GetNowRequest;
            dst.DateTimeFormat= src.DateTimeFormat;
            return dst;
        }

        public static object Transform_MyServices1_GetNowRequest_TO_MyServices1_Proxy_GetNowRequest(object transformFrom)
        {
            MyServices1.Proxy.GetNowRequest dst = new MyServices1.Proxy.GetNowRequest();
            MyServices1.GetNowRequest src = transformFrom as MyServices1.GetNowRequest;
            dst.DateTimeFormat= src.DateTimeFormat;
            return dst;
        }
        /// <summary>
        /// The field is assigned before Register runs, so the state converter already has its
        /// instance in place by the time Register hands that converter out.
        /// </summary>
        static Transforms()
        {
            _instance_MyServices1_Proxy_MyServices1State = new MyServices1.Proxy.MyServices1State();
            Register();
        }

        /// <summary>
        /// Pairs each type with one converter. AddProxyTransform receives the Proxy type with its
        /// converter to the MyServices1 type, and AddSourceTransform receives the MyServices1 type
        /// with its converter back. Each of the five types is therefore registered in both
        /// directions.
        /// </summary>
        public static void Register()
        {
            AddProxyTransform(typeof(MyServices1.Proxy.MyServices1State), new Microsoft.Dss.Core.Attributes.Transform(Transform_MyServices1_Proxy_MyServices1State_TO_MyServices1_MyServices1State));
            AddSourceTransform(typeof(MyServices1.MyServices1State), new Microsoft.Dss.Core.Attributes.Transform(Transform_MyServices1_MyServices1State_TO_MyServices1_Proxy_MyServices1State));
            AddProxyTransform(typeof(MyServices1.Proxy.ToIntRequest), new Microsoft.Dss.Core.Attributes.Transform(Transform_MyServices1_Proxy_ToIntRequest_TO_MyServices1_ToIntRequest));
            AddSourceTransform(typeof(MyServices1.ToIntRequest), new Microsoft.Dss.Core.Attributes.Transform(Transform_MyServices1_ToIntRequest_TO_MyServices1_Proxy_ToIntRequest));
            AddProxyTransform(typeof(MyServices1.Proxy.ToIntResponse), new Microsoft.Dss.Core.Attributes.Transform(Transform_MyServices1_Proxy_ToIntResponse_TO_MyServices1_ToIntResponse));
            AddSourceTransform(typeof(MyServices1.ToIntResponse), new Microsoft.Dss.Core.Attributes.Transform(Transform_MyServices1_ToIntResponse_TO_MyServices1_Proxy_ToIntResponse));
            AddProxyTransform(typeof(MyServices1.Proxy.GetNowResponse), new Microsoft.Dss.Core.Attributes.Transform(Transform_MyServices1_Proxy_GetNowResponse_TO_MyServices1_GetNowResponse));
            AddSourceTransform(typeof(MyServices1.GetNowResponse), new Microsoft.Dss.Core.Attributes.Transform(Transform_MyServices1_GetNowResponse_TO_MyServices1_Proxy_GetNowResponse));
            AddProxyTransform(typeof(MyServices1.Proxy.GetNowRequest), new Microsoft.Dss.Core.Attributes.Transform(Transform_MyServices1_Proxy_GetNowRequest_TO_MyServices1_GetNowRequest));
            AddSourceTransform(typeof(MyServices1.GetNowRequest), new Microsoft.Dss.Core.Attributes.Transform(Transform_MyServices1_GetNowRequest_TO_MyServices1_Proxy_GetNowRequest));
        }

    }
}

#pragma warning restore 1591
