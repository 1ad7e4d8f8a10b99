using System;

/// <summary>
/// Defines whether Ctrl, Shift, Alt, or Win key must be held down
/// in conjunction with 'Key' to trigger the hotkey
/// </summary>
[Flags]
public enum ModifierKeys : uint
{
	/// <summary>
	/// Bit flags, combined with OR: Control|Shift gives 0x6.
	/// </summary>
	Key_None = 0x0,
	Key_Alt = 0x1,
	Key_Control = 0x2,
	Key_Shift = 0x4,
	Key_Win = 0x8
}
