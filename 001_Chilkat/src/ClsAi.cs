#pragma warning disable 1591

/// <summary>
/// The explicit size reserves room for the native object's full layout; the single field only
/// anchors the struct.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=5208)]
[System.Runtime.CompilerServices.NativeCppClass, System.Runtime.CompilerServices.UnsafeValueType]
internal struct ClsAi
{
	private long _padding;
}
