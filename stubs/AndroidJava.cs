// Stand-in for Unity's bridge to Android's Java (AndroidJavaClass, AndroidJavaObject): no Java runs
// here, so each Java call is printed with its class, its method and its arguments. A static field
// read, or a Java call's result, names itself, so the printed calls show what the game asked for.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected string javaName;

        protected AndroidJavaObject() { }

        public AndroidJavaObject(string className, params object[] args)
        {
            javaName = className;
            Java<AndroidJavaObject>("new " + className, args);
        }

        public T Call<T>(string methodName, params object[] args) => Java<T>(javaName + "." + methodName, args);

        public void Call(string methodName, params object[] args) => Java<AndroidJavaObject>(javaName + "." + methodName, args);

        public override string ToString() => javaName;

        protected static T Java<T>(string call, object[] args)
        {
            Console.WriteLine("Java: " + call + "(" + string.Join(", ", args) + ")");
            return Named<T>(call);
        }

        protected static T Named<T>(string name) =>
            typeof(T) == typeof(string) ? (T)(object)name : (T)(object)new AndroidJavaObject { javaName = name };
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            javaName = className;
        }

        public T GetStatic<T>(string fieldName) => Named<T>(javaName + "." + fieldName);

        public T CallStatic<T>(string methodName, params object[] args) => Call<T>(methodName, args);
    }
}
