// Stand-in for the Unity engine's AndroidJavaObject: there is no Java VM here, so a call goes to
// the stand-in that the host registered for that Java class name (the device side in stubs/Device).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AndroidJavaObject
    {
        private static readonly Dictionary<string, Action<string, object[]>> s_classes = new Dictionary<string, Action<string, object[]>>();
        private readonly Action<string, object[]> m_class;

        public AndroidJavaObject(string className, params object[] args)
        {
            if (!s_classes.TryGetValue(className, out m_class))
            {
                throw new InvalidOperationException("No Java class " + className);
            }
        }

        /// <summary>Host side: what answers calls on objects of a Java class.</summary>
        public static void RegisterClass(string className, Action<string, object[]> call)
        {
            s_classes[className] = call;
        }

        public void Call(string methodName, params object[] args)
        {
            m_class(methodName, args);
        }
    }
}
