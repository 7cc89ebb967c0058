using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

public partial class ArithmeticOperators
{
    private sealed partial class FieldAccessor : MemberAccessor
    {
        /// <summary>
        /// Static fields are read and written with a null instance, so that instance is kept as is
        /// rather than checked here.
        /// </summary>
        public override Type GetClrType()
        {
            return field.FieldType;
        }

        public override Operand Clone()
        {
            return new FieldAccessor(field, instance);
        }

        /// <summary>
        /// FieldInfo.GetValue returns value-type fields boxed, so writing through the returned
        /// object does not change the field; use SetValue.
        /// </summary>
        public override object GetValue()
        {
            return field.GetValue(instance);
        }

        public override void SetValue(object value)
        {
            field.SetValue(instance, value);
        }
    }

    private sealed partial class ArrayElementAccessor : MemberAccessor
    {
        /// <summary>
        /// Array.GetValue(int) and SetValue(value, int) accept only one-dimensional arrays and
        /// throw on multi-dimensional ones. An index out of range throws as well.
        /// </summary>
        private Array array;
        private int index;

        /// <summary>
        /// Reports the declared element type, not the runtime type of the stored value. For an
        /// object[] holding a string, this is object.
        /// </summary>
        public override Type GetClrType()
        {
            return array.GetType().GetElementType();
        }

        public override Operand Clone()
        {
            return new ArrayElementAccessor(array, index);
        }

        public override object GetValue()
        {
            return array.GetValue(index);
        }

        public override void SetValue(object value)
        {
            array.SetValue(value, index);
        }
    }

    /// <summary>
    /// A null methodBase is allowed: ToBoolean reports false. ToIntPtr then throws
    /// NullReferenceException.
    /// </summary>
    private sealed class MethodBaseAccessor : EmptyValue
    {
        private MethodBase methodBase;

        public MethodBaseAccessor(MethodBase methodBase)
        {
            this.methodBase = methodBase;
        }

        public override Type GetClrType()
        {
            return typeof(MethodBase);
        }

        public override Operand Clone()
        {
            return new MethodBaseAccessor(methodBase);
        }

        public override object GetValue()
        {
            return methodBase;
        }

        /// <summary>
        /// Accepts null. Any other value that is not a MethodBase throws InvalidCastException.
        /// </summary>
        public override void SetValue(object value)
        {
            methodBase = (MethodBase)value;
        }

        public override bool ToBoolean()
        {
            return methodBase != null;
        }

        /// <summary>
        /// Returns the function pointer from the method's runtime handle, not an address of the
        /// MethodBase object.
        /// </summary>
        public override IntPtr ToIntPtr()
        {
            return methodBase.MethodHandle.GetFunctionPointer();
        }
    }

    private sealed partial class IntPtrBox : EmptyValue
    {
        /// <summary>
        /// pointerValue and inner must always describe the same value. SetValue rebuilds inner
        /// whenever it replaces pointerValue.
        /// </summary>
        private IntPtr pointerValue;
        private Operand inner;

        /// <summary>
        /// Picks the integer width from process bitness, so arithmetic sees a pointer as Int32 in
        /// 32-bit processes and Int64 in 64-bit ones.
        /// </summary>
        private static Operand WrapNativeInt(IntPtr value)
        {
            if (IntPtr.Size == 4)
            {
                return new Int32Value(value.ToInt32());
            }
            return new Int64Value(value.ToInt64());
        }

        public override Type GetClrType()
        {
            return typeof(IntPtr);
        }

        /// <summary>
        /// Reports the wrapped integer's code, not a pointer code, so the arithmetic switches treat
        /// this like a plain Int32 or Int64.
        /// </summary>
        public override TypeCode GetTypeCode()
        {
            return inner.GetTypeCode();
        }

        public override Operand Clone()
        {
            return new IntPtrBox(pointerValue);
        }

        public override object GetValue()
        {
            return pointerValue;
        }

        public override void SetValue(object value)
        {
            pointerValue = (IntPtr)value;
            inner = WrapNativeInt(pointerValue);
        }

        public override bool ToBoolean()
        {
            return pointerValue != IntPtr.Zero;
        }

        public override sbyte ToSByte()
        {
            return inner.ToSByte();
        }

        public override short ToInt16()
        {
            return inner.ToInt16();
        }

        public override int ToInt32()
        {
            return inner.ToInt32();
        }

        public override long ToInt64()
        {
            return inner.ToInt64();
        }

        public override byte ToByte()
        {
            return inner.ToByte();
        }

        public override ushort ToUInt16()
        {
            return inner.ToUInt16();
        }

        public override uint ToUInt32()
        {
            return inner.ToUInt32();
        }

        public override ulong ToUInt64()
        {
            return inner.ToUInt64();
        }

        public override float ToSingle()
        {
            return inner.ToSingle();
        }

        public override double ToDouble()
        {
            return inner.ToDouble();
        }

        /// <summary>
        /// Returns the stored pointer directly, so it does not round-trip through the integer
        /// wrapper.
        /// </summary>
        public override IntPtr ToIntPtr()
        {
            return pointerValue;
        }

        public override UIntPtr ToUIntPtr()
        {
            return inner.ToUIntPtr();
        }

        public override object ConvertTo(Type type, bool flag)
        {
            return inner.ConvertTo(type, flag);
        }
    }

    private sealed class NativeUIntAccessor : EmptyValue
    {
        /// <summary>
        /// Same pairing rule as IntPtrBox: uintPtrValue and inner are replaced together.
        /// </summary>
        private UIntPtr uintPtrValue;
        private Operand inner;

        public NativeUIntAccessor(UIntPtr value)
        {
            uintPtrValue = value;
            inner = WrapUIntPtr(uintPtrValue);
        }

        /// <summary>
        /// The unsigned value is kept bit for bit in a signed wrapper. In a 32-bit process
        /// 0x80000000 becomes int.MinValue, and 0xFFFFFFFF becomes -1.
        /// </summary>
        private static Operand WrapUIntPtr(UIntPtr value)
        {
            if (IntPtr.Size == 4)
            {
                return new Int32Value((int)value.ToUInt32());
            }
            return new Int64Value((long)value.ToUInt64());
        }

        public override Type GetClrType()
        {
            return typeof(UIntPtr);
        }

        public override TypeCode GetTypeCode()
        {
            return inner.GetTypeCode();
        }

        public override Operand Clone()
        {
            return new NativeUIntAccessor(uintPtrValue);
        }

        public override object GetValue()
        {
            return uintPtrValue;
        }

        public override void SetValue(object value)
        {
            uintPtrValue = (UIntPtr)value;
            inner = WrapUIntPtr(uintPtrValue);
        }

        public override bool ToBoolean()
        {
            return uintPtrValue != UIntPtr.Zero;
        }

        public override sbyte ToSByte()
        {
            return inner.ToSByte();
        }

        public override short ToInt16()
        {
            return inner.ToInt16();
        }

        public override int ToInt32()
        {
            return inner.ToInt32();
        }

        public override long ToInt64()
        {
            return inner.ToInt64();
        }

        public override byte ToByte()
        {
            return inner.ToByte();
        }

        public override ushort ToUInt16()
        {
            return inner.ToUInt16();
        }

        public override uint ToUInt32()
        {
            return inner.ToUInt32();
        }

        public override ulong ToUInt64()
        {
            return inner.ToUInt64();
        }

        public override float ToSingle()
        {
            return inner.ToSingle();
        }

        public override double ToDouble()
        {
            return inner.ToDouble();
        }

        public override IntPtr ToIntPtr()
        {
            return inner.ToIntPtr();
        }

        /// <summary>
        /// Returned from the stored field because the signed wrapper would give negative numbers
        /// for values above the signed maximum.
        /// </summary>
        public override UIntPtr ToUIntPtr()
        {
            return uintPtrValue;
        }

        public override object ConvertTo(Type type, bool flag)
        {
            return inner.ConvertTo(type, flag);
        }
    }

    private sealed partial class EnumAccessor : EmptyValue
    {
        private Enum enumValue;
        private Operand inner;

        /// <summary>
        /// Stores the enum's underlying value in a signed wrapper and keeps the bits. A uint enum
        /// value of 0xFFFFFFFF is stored as -1, and a ulong above long.MaxValue is stored as a
        /// negative Int64.
        /// </summary>
        private static Operand WrapEnum(Enum value)
        {
            switch (value.GetTypeCode())
            {
                case TypeCode.Byte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                    return new Int32Value((int)Convert.ToUInt32(value));
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                    return new Int32Value(Convert.ToInt32(value));
                case TypeCode.UInt64:
                    return new Int64Value((long)Convert.ToUInt64(value));
                case TypeCode.Int64:
                    return new Int64Value(Convert.ToInt64(value));
                // Enums whose underlying type has no case here throw instead of being stored.
                default:
                    throw new InvalidOperationException();
            }
        }

        public override Operand Reinterpret()
        {
            return inner.Reinterpret();
        }

        public override Type GetClrType()
        {
            return enumValue.GetType();
        }

        public override TypeCode GetTypeCode()
        {
            return inner.GetTypeCode();
        }

        public override Operand Clone()
        {
            return new EnumAccessor(enumValue);
        }

        public override object GetValue()
        {
            return enumValue;
        }

        /// <summary>
        /// Null throws ArgumentException. A value that is not an Enum throws InvalidCastException
        /// from the cast.
        /// </summary>
        public override void SetValue(object value)
        {
            if (value == null)
            {
                throw new ArgumentException();
            }
            enumValue = (Enum)value;
            inner = WrapEnum(enumValue);
        }

        public override byte ToByte()
        {
            return inner.ToByte();
        }

        public override sbyte ToSByte()
        {
            return inner.ToSByte();
        }

        public override short ToInt16()
        {
            return inner.ToInt16();
        }

        public override ushort ToUInt16()
        {
            return inner.ToUInt16();
        }

        public override int ToInt32()
        {
            return inner.ToInt32();
        }

        public override uint ToUInt32()
        {
            return inner.ToUInt32();
        }

        public override long ToInt64()
        {
            return inner.ToInt64();
        }

        public override ulong ToUInt64()
        {
            return inner.ToUInt64();
        }

        public override float ToSingle()
        {
            return inner.ToSingle();
        }

        public override double ToDouble()
        {
            return inner.ToDouble();
        }

        /// <summary>
        /// new IntPtr(long) throws OverflowException in a 32-bit process for values outside the int
        /// range. Taking ToInt32 there keeps the value in range.
        /// </summary>
        public override IntPtr ToIntPtr()
        {
            long value;
            if (IntPtr.Size == 4)
            {
                value = ToInt32();
            }
            else
            {
                value = ToInt64();
            }
            return new IntPtr(value);
        }

        /// <summary>
        /// Same width choice as ToIntPtr: a 32-bit process reads 32 bits, so new UIntPtr(ulong)
        /// gets a value it can hold.
        /// </summary>
        public override UIntPtr ToUIntPtr()
        {
            ulong value;
            if (IntPtr.Size != 4)
            {
                value = ToUInt64();
            }
            else
            {
                value = ToUInt32();
            }
            return new UIntPtr(value);
        }

        public override object ConvertTo(Type type, bool flag)
        {
            return inner.ConvertTo(type, flag);
        }
    }

    private sealed partial class NativePointer : MemberAccessor
    {
        /// <summary>
        /// targetType decides the access path. Value types go through structure marshalling. For
        /// other targets, writes use the width of the value's own runtime type.
        /// </summary>
        private IntPtr pointer;
        private Type targetType;

        public override Type GetClrType()
        {
            return typeof(Pointer);
        }

        /// <summary>
        /// Empty keeps this operand out of every integer and floating case in the arithmetic
        /// switches.
        /// </summary>
        public override TypeCode GetTypeCode()
        {
            return TypeCode.Empty;
        }

        public override Operand Clone()
        {
            return new NativePointer(pointer, targetType);
        }

        /// <summary>
        /// Only value-type targets can be read as an object. For any other target, use the typed
        /// To* readers.
        /// </summary>
        public override object GetValue()
        {
            if (targetType.IsValueType)
            {
                return Marshal.PtrToStructure(pointer, targetType);
            }
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Null throws before any memory is touched. An unsupported runtime type throws
        /// ArgumentException without writing.
        /// </summary>
        public override void SetValue(object value)
        {
            if (value == null)
            {
                throw new ArgumentException();
            }
            if (targetType.IsValueType)
            {
                // fDeleteOld is false, so the old contents at the pointer are overwritten without
                // freeing anything they referenced.
                Marshal.StructureToPtr(value, pointer, false);
                return;
            }
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Char:
                    // A char is written as its 2-byte UTF-16 code unit.
                    Marshal.WriteInt16(pointer, Convert.ToChar(value));
                    return;
                case TypeCode.SByte:
                    // Signed and unsigned values of one width share a writer. The cast keeps the
                    // bits, so sbyte -1 is stored as byte 0xFF.
                    Marshal.WriteByte(pointer, (byte)Convert.ToSByte(value));
                    return;
                case TypeCode.Byte:
                    Marshal.WriteByte(pointer, Convert.ToByte(value));
                    return;
                case TypeCode.Int16:
                    Marshal.WriteInt16(pointer, Convert.ToInt16(value));
                    return;
                case TypeCode.UInt16:
                    Marshal.WriteInt16(pointer, (short)Convert.ToUInt16(value));
                    return;
                case TypeCode.Int32:
                    Marshal.WriteInt32(pointer, Convert.ToInt32(value));
                    return;
                case TypeCode.UInt32:
                    Marshal.WriteInt32(pointer, (int)Convert.ToUInt32(value));
                    return;
                case TypeCode.Int64:
                    Marshal.WriteInt64(pointer, Convert.ToInt64(value));
                    return;
                case TypeCode.UInt64:
                    Marshal.WriteInt64(pointer, (long)Convert.ToUInt64(value));
                    return;
                case TypeCode.Single:
                    // Floating values are written as their raw bit pattern, not as a converted
                    // integer. 1.0f is stored as 0x3F800000.
                    Marshal.WriteInt32(pointer, BitConverter.ToInt32(BitConverter.GetBytes(Convert.ToSingle(value)), 0));
                    return;
                case TypeCode.Double:
                    Marshal.WriteInt64(pointer, BitConverter.ToInt64(BitConverter.GetBytes(Convert.ToDouble(value)), 0));
                    return;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// The unsigned readers below reinterpret the same bits, so a byte 0xFF reads as -1 here
        /// and as 255 from ToByte.
        /// </summary>
        public override sbyte ToSByte()
        {
            return (sbyte)Marshal.ReadByte(pointer);
        }

        public override short ToInt16()
        {
            return Marshal.ReadInt16(pointer);
        }

        public override int ToInt32()
        {
            return Marshal.ReadInt32(pointer);
        }

        public override long ToInt64()
        {
            return Marshal.ReadInt64(pointer);
        }

        public override char ToChar()
        {
            return (char)Marshal.ReadInt16(pointer);
        }

        public override byte ToByte()
        {
            return Marshal.ReadByte(pointer);
        }

        public override ushort ToUInt16()
        {
            return (ushort)Marshal.ReadInt16(pointer);
        }

        public override uint ToUInt32()
        {
            return (uint)Marshal.ReadInt32(pointer);
        }

        public override ulong ToUInt64()
        {
            return (ulong)Marshal.ReadInt64(pointer);
        }

        /// <summary>
        /// Reads the bits written by SetValue's Single case and converts them back to float.
        /// Reading 0x3F800000 gives 1.0f.
        /// </summary>
        public override float ToSingle()
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(Marshal.ReadInt32(pointer)), 0);
        }

        public override double ToDouble()
        {
            return BitConverter.ToDouble(BitConverter.GetBytes(Marshal.ReadInt64(pointer)), 0);
        }

        public override IntPtr ToIntPtr()
        {
            long value;
            if (IntPtr.Size == 4)
            {
                value = Marshal.ReadInt32(pointer);
            }
            else
            {
                value = Marshal.ReadInt64(pointer);
            }
            return new IntPtr(value);
        }

        /// <summary>
        /// The uint cast zero-extends in a 32-bit process. A stored 0xFFFFFFFF becomes 4294967295
        /// instead of sign-extending to 0xFFFFFFFFFFFFFFFF.
        /// </summary>
        public override UIntPtr ToUIntPtr()
        {
            long value;
            if (IntPtr.Size == 4)
            {
                value = (uint)Marshal.ReadInt32(pointer);
            }
            else
            {
                value = Marshal.ReadInt64(pointer);
            }
            return new UIntPtr((ulong)value);
        }
    }

    private sealed partial class ExecutionFrame
    {
        private byte flagByte;
        private int firstInt;
        private int secondInt;

        public byte GetFlag()
        {
            return flagByte;
        }

        public int GetFirst()
        {
            return firstInt;
        }

        public int GetSecond()
        {
            return secondInt;
        }
    }

    private sealed partial class BlockEntry
    {
        private int firstKey;
        private int secondKey;
        private List<ExecutionFrame> records;

        public int GetFirstKey()
        {
            return firstKey;
        }

        public int GetSecondKey()
        {
            return secondKey;
        }

        /// <summary>
        /// Orders by firstKey ascending, then by secondKey descending. For equal first keys, the
        /// entry with the larger secondKey sorts first. Any entry sorts after null.
        /// </summary>
        public int Compare(BlockEntry other)
        {
            if (other == null)
            {
                return 1;
            }
            int result = firstKey.CompareTo(other.GetFirstKey());
            if (result == 0)
            {
                int otherSecond = other.GetSecondKey();
                result = otherSecond.CompareTo(secondKey);
            }
            return result;
        }

        public void Add(byte flag, int first, int second)
        {
            records.Add(new ExecutionFrame(flag, first, second));
        }

        /// <summary>
        /// Returns the live list, so changes the caller makes are seen by this entry.
        /// </summary>
        public List<ExecutionFrame> GetRecords()
        {
            return records;
        }
    }

    internal delegate void LabelInfo();
}
