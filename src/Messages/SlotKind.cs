/*
 * Byte-backed codes at twelve scattered values from 1 to 101; most bytes unnamed.
 */
namespace Messages {
	internal enum SlotKind : byte {
		Slot101 = 101,
		Slot24 = 24,
		Slot42 = 42,
		Slot43 = 43,
		Slot15 = 15,
		Slot16 = 16,
		Slot39 = 39,
		Slot44 = 44,
		Slot45 = 45,
		Slot48 = 48,
		Slot49 = 49,
		Slot1 = 1
	}
}
