// Stands in for Boo's runtime (Boo.Lang.Runtime): the dynamic calls that compiled UnityScript makes,
// done for real by reflection on a field or a property, static where the target is a Type.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object SetProperty(object target, string name, object value) => Access(target, name, value, true);

		public static object Coerce(object value, Type toType) => Convert.ChangeType(value, toType);

		public static bool ToBool(object value) => value is bool flag ? flag : value != null;

		public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);

		internal static object Access(object target, string name, object value, bool set)
		{
			object instance = target is Type ? null : target;
			Type type = instance?.GetType() ?? (Type)target;
			FieldInfo field = type.GetField(name);
			PropertyInfo property = field == null ? type.GetProperty(name) ?? throw new MissingMemberException(type.Name, name) : null;
			if (set)
			{
				field?.SetValue(instance, value);
				property?.SetValue(instance, value);
				return value;
			}
			return field != null ? field.GetValue(instance) : property.GetValue(instance);
		}
	}
}
