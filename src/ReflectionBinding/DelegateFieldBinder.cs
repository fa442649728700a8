/*
 * Fills the public static delegate fields of a type with delegates bound to methods that are found
 * by metadata token in a module cached by the static constructor. WireDelegateFields turns a
 * TypeDef row number into a type, derives a second token from each field's own token, resolves
 * that member and stores a delegate of the type itself in the field. Each one-line helper wraps a
 * single reflection call on an object argument.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using OCR340Library;

namespace ReflectionBinding
{
    internal partial class DelegateFieldBinder
    {
    /// <summary>
    /// The module that every token in WireDelegateFields is resolved against. The static
    /// constructor assigns it, and the runtime runs that constructor before any static member is
    /// used.
    /// </summary>
    internal static object ManifestModule;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void WireDelegateFields(int typemdt)
    {
      // Adding 0x02000000 (33554432) puts the TypeDef table tag in the high byte, so typemdt is a
      // row number: typemdt 5 gives token 0x02000005.
      Type type = ResolveTypeByToken(ManifestModule, 33554432 + typemdt);
      FieldInfo[] fieldInfoArray = type.GetFields();
      for (int num = 0; num < fieldInfoArray.Length; num++)
      {
        FieldInfo fieldInfo = fieldInfoArray[num];
        // A field token has 0x04 in its high byte. Adding 0x06000000 (100663296) gives 0x0A, the
        // MemberRef table, with the same row, so field 0x04000003 maps to 0x0A000003. The cast
        // throws if that member is not a MethodInfo.
        MethodInfo methodInfo2 = (MethodInfo) ResolveMethodByToken(ManifestModule, GetMetadataToken(fieldInfo) + 100663296);
        // The delegate type is the resolved type itself, so it must be a delegate whose signature
        // matches the method. The null target writes each field as a static.
        SetFieldValue(fieldInfo, null, CreateDelegateFromMethod(type, methodInfo2));
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DelegateFieldBinder()
    {
      InitializeRuntime();
      qBkbBfM41Ij5YYnjl2E(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DelegateFieldBinder()
    {
      InitializeRuntime();
      // Caches the manifest module of the assembly that declares the type resolved from this
      // token. InitializeRuntime has already run before this.
      ManifestModule = GetManifestModule(GetTypeFromHandle(GetTypeHandleFromToken(33554445)).Assembly);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Type ResolveTypeByToken(object o, int z) => ((Module) o).ResolveType(z);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetMetadataToken(object o) => ((MemberInfo) o).MetadataToken;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ResolveMethodByToken(object o, int z) => ((Module) o).ResolveMethod(z);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object CreateDelegateFromMethod(Type o, object z) => Delegate.CreateDelegate(o, (MethodInfo) z);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetFieldValue(object o, object z, object aa) => ((FieldInfo) o).SetValue(z, aa);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsEnabled() => true;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsDisabled() => false;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime()
    {
      kpj2SV7iOV0FEMhPFq.RuntimeSetup.wp6jIZrzYOmKH();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static RuntimeTypeHandle GetTypeHandleFromToken(int token) => aBVnc7gHLBLv1WRZaR.MetadataResolver.GFdjIZMKSWTWV(token);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Type GetTypeFromHandle(RuntimeTypeHandle o) => Type.GetTypeFromHandle(o);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetManifestModule(object o) => ((Assembly) o).ManifestModule;

    internal delegate void ValueAction(object o);
    }
}
