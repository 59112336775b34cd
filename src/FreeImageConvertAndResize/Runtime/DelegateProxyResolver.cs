/*
 * Binds static delegate fields at run time through reflection on the assembly's manifest module.
 * The static constructor runs the runtime initializer and caches that module.
 * InitializeDelegateFields then resolves a type and, for each of its public fields, a method from
 * metadata tokens, and stores a delegate to that method in the field. Each small wrapper performs
 * one reflection call on an argument typed as object.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace FreeImageConvertAndResize.Runtime
{
	internal partial class DelegateProxyResolver
	{
		internal delegate void ProxyDelegate(object o);

		/// <summary>
		/// Held as object and cast to Module by ResolveType and ResolveMethod. It is set in the
		/// static constructor, which the runtime runs before any static member here is used, so
		/// InitializeDelegateFields sees it assigned.
		/// </summary>
		internal static object manifestModule;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDelegateFields(int typeToken)
		{
			// The type token is the caller's value plus a fixed offset. Each field's method token
			// is likewise its own metadata token plus another fixed offset, so fields and methods
			// are paired by token.
			Type type = ResolveType(manifestModule, 33554432 + typeToken);
			FieldInfo[] fields = type.GetFields();
			for (int i = 0; i < fields.Length; i++)
			{
				FieldInfo fieldInfo = fields[i];
				MethodInfo method = (MethodInfo)ResolveMethod(manifestModule, GetMetadataToken(fieldInfo) + 100663296);
				// A null target sets the field as a static value, and the delegate is created with
				// the resolved type as its delegate type.
				SetFieldValue(fieldInfo, null, CreateDelegate(type, method));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DelegateProxyResolver()
		{
			InitializeRuntime();
			ConstructorProxy(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DelegateProxyResolver()
		{
			InitializeRuntime();
			manifestModule = GetManifestModule(GetTypeFromHandle(typeof(DelegateProxyResolver).TypeHandle).Assembly);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type ResolveType(object module, int metadataToken)
		{
			return ((Module)module).ResolveType(metadataToken);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMetadataToken(object member)
		{
			return ((MemberInfo)member).MetadataToken;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveMethod(object module, int metadataToken)
		{
			return ((Module)module).ResolveMethod(metadataToken);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDelegate(Type delegateType, object method)
		{
			return Delegate.CreateDelegate(delegateType, (MethodInfo)method);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFieldValue(object field, object target, object value)
		{
			((FieldInfo)field).SetValue(target, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			RuntimeServices.RuntimeInitializer.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManifestModule(object assembly)
		{
			return ((Assembly)assembly).ManifestModule;
		}
	}
}
