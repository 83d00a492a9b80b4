// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject): a Java class's full name leads
// to the C# stand-in class of the same full name (stubs/Android), whose members are called by name.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly Type type;
		readonly object instance;

		internal AndroidJavaObject(Type type, object instance)
		{
			this.type = type;
			this.instance = instance;
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			object value = type.GetField(fieldName).GetValue(null);
			if(typeof(FieldType) == typeof(AndroidJavaObject))
				value = new AndroidJavaObject(value.GetType(), value);
			return (FieldType)value;
		}

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return (ReturnType)type.GetMethod(methodName).Invoke(instance, args);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(Type.GetType(className, true), null)
		{
		}
	}
}
