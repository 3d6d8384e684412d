// Stand-in for the game engine's bridge to Java (UnityEngine): a Java class name resolves to the
// stand-in class of the same full name under stubs/, whose static and instance methods are called.
// A Java class with no stand-in of its own (the game's activity) is answered by the bridge itself:
// each call prints the Java class and method, and an object result is a Java object answered so.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected object instance;
		protected Type type;
		// The Java class's name, kept for a class that the bridge answers itself.
		protected string javaClass;

		internal AndroidJavaObject(object instance, Type type, string javaClass) {
			this.instance = instance;
			this.type = type;
			this.javaClass = javaClass;
		}

		protected object Invoke(string methodName, object[] args) {
			if (type == null) {
				Debug.Log("Java call: " + javaClass + "." + methodName);
				return null;
			}
			foreach (MethodInfo m in type.GetMethods())
				if (m.Name == methodName && m.IsStatic == (instance == null) && m.GetParameters().Length == args.Length)
					return m.Invoke(instance, args);
			throw new MissingMethodException(type.FullName, methodName);
		}

		protected T Wrap<T>(object result) {
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)(type == null ? new AndroidJavaObject(null, null, javaClass) : new AndroidJavaObject(result, result.GetType(), null));
			return result == null ? default(T) : (T)result;
		}

		public void Call(string methodName, params object[] args) { Invoke(methodName, args); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(null, typeof(AndroidJavaClass).Assembly.GetType(className, false), className) { }

		public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, args)); }
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread() { return 0; }
	}
}
