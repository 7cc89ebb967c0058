using System;
using System.Reflection;

public partial class ArithmeticOperators
{
    /// <summary>
    /// The first two parameters are combined through ResolveTypeCode. Checked integer paths throw
    /// OverflowException on wrap, and unchecked paths wrap silently.
    /// </summary>
    private unsafe Operand Subtract(Operand a, Operand b, bool isChecked, bool isUnsigned)
    {
        TypeCode typeCode = ResolveTypeCode(a, b);
        switch (typeCode)
        {
            case TypeCode.Int32:
            {
                int result;
                if (isUnsigned)
                {
                    uint left = a.ToUInt32();
                    uint right = b.ToUInt32();
                    // The unsigned subtraction 1 - 2 throws when checked. Unchecked, it wraps to
                    // 0xFFFFFFFF, which is stored as Int32 -1.
                    result = unchecked((int)(isChecked ? checked(left - right) : unchecked(left - right)));
                }
                else
                {
                    int left = a.ToInt32();
                    int right = b.ToInt32();
                    result = isChecked ? checked(left - right) : unchecked(left - right);
                }
                return new Int32Value(result);
            }
            // A UInt32 result code here means one operand is a boxed pointer. The difference
            // becomes a new pointer of that operand's boxed type.
            case TypeCode.UInt32:
            {
                int offset;
                if (isUnsigned)
                {
                    uint left = a.ToUInt32();
                    uint right = b.ToUInt32();
                    offset = unchecked((int)(isChecked ? checked(left - right) : unchecked(left - right)));
                }
                else
                {
                    int left = a.ToInt32();
                    int right = b.ToInt32();
                    offset = isChecked ? checked(left - right) : unchecked(left - right);
                }
                // The operand whose own code matches the resolved one is taken as the pointer. The
                // other is only used as an integer offset.
                BoxedValue pointer = a.GetTypeCode() == typeCode ? (BoxedValue)a : (BoxedValue)b;
                void* address = new IntPtr(offset).ToPointer();
                return new BoxedValue(Pointer.Box(address, pointer.GetBoxedType()), pointer.GetBoxedType());
            }
            case TypeCode.Int64:
            {
                long result;
                if (isUnsigned)
                {
                    ulong left = a.ToUInt64();
                    ulong right = b.ToUInt64();
                    result = unchecked((long)(isChecked ? checked(left - right) : unchecked(left - right)));
                }
                else
                {
                    long left = a.ToInt64();
                    long right = b.ToInt64();
                    result = isChecked ? checked(left - right) : unchecked(left - right);
                }
                return new Int64Value(result);
            }
            // The 64-bit counterpart of the pointer case above: the offset becomes an address
            // boxed as the pointer operand's type.
            case TypeCode.UInt64:
            {
                long offset;
                if (isUnsigned)
                {
                    ulong left = a.ToUInt64();
                    ulong right = b.ToUInt64();
                    offset = unchecked((long)(isChecked ? checked(left - right) : unchecked(left - right)));
                }
                else
                {
                    long left = a.ToInt64();
                    long right = b.ToInt64();
                    offset = isChecked ? checked(left - right) : unchecked(left - right);
                }
                BoxedValue pointer = a.GetTypeCode() == typeCode ? (BoxedValue)a : (BoxedValue)b;
                void* address = new IntPtr(offset).ToPointer();
                return new BoxedValue(Pointer.Box(address, pointer.GetBoxedType()), pointer.GetBoxedType());
            }
            case TypeCode.Single:
            {
                // Floating arithmetic has no unsigned form. The flag only decides whether each
                // operand goes through Reinterpret() before conversion.
                Operand leftOperand = isUnsigned ? a.Reinterpret() : a;
                float left = leftOperand.ToSingle();
                Operand rightOperand = isUnsigned ? b.Reinterpret() : b;
                float right = rightOperand.ToSingle();
                return new FloatValue(left - right);
            }
            case TypeCode.Double:
            {
                Operand leftOperand = isUnsigned ? a.Reinterpret() : a;
                double left = leftOperand.ToDouble();
                Operand rightOperand = isUnsigned ? b.Reinterpret() : b;
                double right = rightOperand.ToDouble();
                return new DoubleValue(left - right);
            }
            default:
                throw new InvalidOperationException();
        }
    }

    private Operand Multiply(Operand a, Operand b, bool isChecked, bool isUnsigned)
    {
        switch (ResolveTypeCode(a, b))
        {
            case TypeCode.Int32:
            {
                int result;
                if (isUnsigned)
                {
                    uint left = a.ToUInt32();
                    uint right = b.ToUInt32();
                    // Checked unsigned 65536 * 65536 throws, because the product exceeds
                    // uint.MaxValue. Unchecked, it wraps to 0.
                    result = unchecked((int)(isChecked ? checked(left * right) : unchecked(left * right)));
                }
                else
                {
                    int left = a.ToInt32();
                    int right = b.ToInt32();
                    result = isChecked ? checked(left * right) : unchecked(left * right);
                }
                return new Int32Value(result);
            }
            case TypeCode.Int64:
            {
                long result;
                if (isUnsigned)
                {
                    ulong left = a.ToUInt64();
                    ulong right = b.ToUInt64();
                    result = unchecked((long)(isChecked ? checked(left * right) : unchecked(left * right)));
                }
                else
                {
                    long left = a.ToInt64();
                    long right = b.ToInt64();
                    result = isChecked ? checked(left * right) : unchecked(left * right);
                }
                return new Int64Value(result);
            }
            case TypeCode.Single:
            {
                Operand leftOperand = isUnsigned ? a.Reinterpret() : a;
                float left = leftOperand.ToSingle();
                Operand rightOperand = isUnsigned ? b.Reinterpret() : b;
                float right = rightOperand.ToSingle();
                return new FloatValue(left * right);
            }
            case TypeCode.Double:
            {
                Operand leftOperand = isUnsigned ? a.Reinterpret() : a;
                double left = leftOperand.ToDouble();
                Operand rightOperand = isUnsigned ? b.Reinterpret() : b;
                double right = rightOperand.ToDouble();
                return new DoubleValue(left * right);
            }
            default:
                throw new InvalidOperationException();
        }
    }

    /// <summary>
    /// Integer division by zero throws DivideByZeroException. Floating division by zero gives
    /// Infinity or NaN.
    /// </summary>
    private Operand Divide(Operand a, Operand b, bool isUnsigned)
    {
        switch (ResolveTypeCode(a, b))
        {
            case TypeCode.Int32:
            {
                int result;
                if (isUnsigned)
                {
                    uint left = a.ToUInt32();
                    uint right = b.ToUInt32();
                    // Unsigned and signed results differ for negative bits. 0xFFFFFFFF / 2 is
                    // 2147483647 here, while -1 / 2 is 0 in the signed path.
                    result = unchecked((int)(left / right));
                }
                else
                {
                    int left = a.ToInt32();
                    int right = b.ToInt32();
                    // int.MinValue / -1 throws OverflowException even without a checked context.
                    result = left / right;
                }
                return new Int32Value(result);
            }
            case TypeCode.Int64:
            {
                long result;
                if (isUnsigned)
                {
                    ulong left = a.ToUInt64();
                    ulong right = b.ToUInt64();
                    result = unchecked((long)(left / right));
                }
                else
                {
                    long left = a.ToInt64();
                    long right = b.ToInt64();
                    result = left / right;
                }
                return new Int64Value(result);
            }
            case TypeCode.Single:
            {
                Operand leftOperand = isUnsigned ? a.Reinterpret() : a;
                float left = leftOperand.ToSingle();
                Operand rightOperand = isUnsigned ? b.Reinterpret() : b;
                float right = rightOperand.ToSingle();
                return new FloatValue(left / right);
            }
            case TypeCode.Double:
            {
                Operand leftOperand = isUnsigned ? a.Reinterpret() : a;
                double left = leftOperand.ToDouble();
                Operand rightOperand = isUnsigned ? b.Reinterpret() : b;
                double right = rightOperand.ToDouble();
                return new DoubleValue(left / right);
            }
            default:
                throw new InvalidOperationException();
        }
    }

    /// <summary>
    /// Only the first operand's type code picks the width. Floating operands reach the default case
    /// and throw.
    /// </summary>
    private Operand Remainder(Operand a, Operand b, bool isUnsigned)
    {
        switch (a.GetTypeCode())
        {
            case TypeCode.Int32:
                if (isUnsigned)
                {
                    uint left = a.ToUInt32();
                    uint right = b.ToUInt32();
                    return new Int32Value(unchecked((int)(left % right)));
                }
                else
                {
                    int left = a.ToInt32();
                    int right = b.ToInt32();
                    // The sign follows the dividend: -7 % 3 is -1. In the unsigned path, -7 is
                    // 4294967289, which leaves 0.
                    return new Int32Value(left % right);
                }
            case TypeCode.Int64:
                if (isUnsigned)
                {
                    ulong left = a.ToUInt64();
                    ulong right = b.ToUInt64();
                    return new Int64Value(unchecked((long)(left % right)));
                }
                else
                {
                    long left = a.ToInt64();
                    long right = b.ToInt64();
                    return new Int64Value(left % right);
                }
            default:
                throw new InvalidOperationException();
        }
    }

    private Operand BitwiseXor(Operand a, Operand b)
    {
        switch (ResolveTypeCode(a, b))
        {
            case TypeCode.Int32:
            {
                int left = a.ToInt32();
                int right = b.ToInt32();
                return new Int32Value(left ^ right);
            }
            case TypeCode.Int64:
            {
                long left = a.ToInt64();
                long right = b.ToInt64();
                return new Int64Value(left ^ right);
            }
            case TypeCode.Single:
                return new FloatValue(IntPtr.Size == 4 ? float.NaN : 0f);
            case TypeCode.Double:
                return new DoubleValue(IntPtr.Size == 4 ? double.NaN : 0d);
            default:
                throw new InvalidOperationException();
        }
    }
}
