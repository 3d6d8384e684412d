// Stand-in for the game engine's bridge to Java (UnityEngine): a Java class name resolves to the
// stand-in class of the same full name under stubs/, whose static and instance methods are called.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected object instance;
		protected Type type;

		internal AndroidJavaObject(object instance, Type type) {
			this.instance = instance;
			this.type = type;
		}

		protected object Invoke(string methodName, object[] args) {
			foreach (MethodInfo m in type.GetMethods())
				if (m.Name == methodName && m.IsStatic == (instance == null) && m.GetParameters().Length == args.Length)
					return m.Invoke(instance, args);
			throw new MissingMethodException(type.FullName, methodName);
		}

		protected static T Wrap<T>(object result) {
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(result, result.GetType());
			return (T)result;
		}

		public void Call(string methodName, params object[] args) { Invoke(methodName, args); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(null, typeof(AndroidJavaClass).Assembly.GetType(className, true)) { }

		public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, args)); }
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread() { return 0; }
	}
}
