using System;
using System.Linq;

public partial class ArithmeticOperators
{
    private Operand BitwiseOr(Operand left, Operand right)
    {
        var typeCode = ResolveTypeCode(left, right);
        switch (typeCode)
        {
            case TypeCode.Int32:
                return new Int32Value(left.ToInt32() | right.ToInt32());
            case TypeCode.Int64:
                return new Int64Value(left.ToInt64() | right.ToInt64());
            case TypeCode.Single:
                return new FloatValue(IntPtr.Size == 4 ? float.NaN : 0f);
            case TypeCode.Double:
                return new DoubleValue(IntPtr.Size == 4 ? double.NaN : 0d);
            default:
                throw new InvalidOperationException();
        }
    }
    private Operand BitwiseAnd(Operand left, Operand right)
    {
        var typeCode = ResolveTypeCode(left, right);
        switch (typeCode)
        {
            case TypeCode.Int32:
                return new Int32Value(left.ToInt32() & right.ToInt32());
            case TypeCode.Int64:
                return new Int64Value(left.ToInt64() & right.ToInt64());
            case TypeCode.Single:
                return new FloatValue(IntPtr.Size == 4 ? float.NaN : 0f);
            case TypeCode.Double:
                return new DoubleValue(IntPtr.Size == 4 ? double.NaN : 0d);
            default:
                throw new InvalidOperationException();
        }
    }
    /// <summary>
    /// Returns -1, 0 or 1. The widest code present decides the comparison: Object, then Double,
    /// Single, Int64, Int32.
    /// </summary>
    private int Compare(Operand left, Operand right, bool isUnsigned, int defaultResult)
    {
        int result = defaultResult;

        TypeCode typeCode = left.GetTypeCode();
        var typeCode2 = right.GetTypeCode();

        // References compare by identity only. Two distinct non-null objects fall through with
        // defaultResult.
        if (typeCode == TypeCode.Object || typeCode2 == TypeCode.Object)
        {
            object leftReference = left.GetValue();
            object rightReference = right.GetValue();

            // Null sorts before any non-null reference, and two nulls are equal.
            if (leftReference == rightReference)
            { return 0; }

            if (rightReference == null) { return 1; }
            if (leftReference == null) { return -1; }
        }
        else if (typeCode == TypeCode.Double || typeCode2 == TypeCode.Double)
        {
            double a = left.ToDouble();

            double b = right.ToDouble();

            result = a.CompareTo(b);
        }
        else if (typeCode == TypeCode.Single || typeCode2 == TypeCode.Single)
        {
            float a = left.ToSingle();

            float b = right.ToSingle();

            result = a.CompareTo(b);
        }
        else if (typeCode == TypeCode.Int64 || typeCode2 == TypeCode.Int64)
        {
            if (isUnsigned)
            {
                ulong a = left.ToUInt64();

                ulong b = right.ToUInt64();

                result = a.CompareTo(b);
            }
            else
            {
                long a = left.ToInt64();

                long b = right.ToInt64();

                result = a.CompareTo(b);
            }
        }
        else if (typeCode == TypeCode.Int32 || typeCode2 == TypeCode.Int32)
        {
            if (isUnsigned)
            {
                uint leftValue = left.ToUInt32();

                uint rightValue = right.ToUInt32();

                result = leftValue.CompareTo(rightValue);
            }
            else
            {
                int leftValue = left.ToInt32();

                int rightValue = right.ToInt32();

                result = leftValue.CompareTo(rightValue);
            }
        }

        // defaultResult is also clamped here, so a default of 5 comes back as 1.
        if (result < 0) { return -1; }
        if (result > 0) { return 1; }
        return result;
    }
    /// <summary>
    /// Only Int32 and Int64 can be complemented. Floating and other codes throw.
    /// </summary>
    private Operand BitwiseNot(Operand op)
    {
        var typeOfOperand = op.GetTypeCode();
        if (typeOfOperand == TypeCode.Int32)
        {
            return new Int32Value(~op.ToInt32());
        }
        if (typeOfOperand == TypeCode.Int64)
        {
            return new Int64Value(~op.ToInt64());
        }
        throw new InvalidOperationException();
    }

    private Operand Negate(Operand op)
    {
        var typeOfOp = op.GetTypeCode();
        if (typeOfOp == TypeCode.Int32)
        {
            // Outside a checked context, int.MinValue negates to itself; long.MinValue does too.
            return new Int32Value(-op.ToInt32());
        }
        if (typeOfOp == TypeCode.Int64)
        {
            return new Int64Value(-op.ToInt64());
        }
        if (typeOfOp == TypeCode.Single) { return new FloatValue(-op.ToSingle()); }
        if (typeOfOp == TypeCode.Double) { return new DoubleValue(-op.ToDouble()); }
        throw new InvalidOperationException();
    }

    /// <summary>
    /// The shift count is masked to the operand width, so a count of 33 on Int32 shifts by 1.
    /// </summary>
    private Operand ShiftRight(Operand left, Operand right, bool isUnsigned)
    {
        var opType = left.GetTypeCode();
        if (opType == TypeCode.Int32)
        {
            if (isUnsigned)
            {
                // The unsigned path fills with zeros: -8 (0xFFFFFFF8) >> 1 gives 0x7FFFFFFC. The
                // signed path keeps the sign and gives -4.
                uint result = left.ToUInt32() >> (right.ToInt32() & 31);
                return new Int32Value((int)result);
            }
            else
            {
                int result = left.ToInt32() >> (right.ToInt32() & 31);
                return new Int32Value(result);
            }
        }

        if (opType == TypeCode.Int64)
        {
            if (isUnsigned)
            {
                ulong result = left.ToUInt64() >> (right.ToInt32() & 63);
                return new Int64Value((long)result);
            }
            else
            {
                long result = left.ToInt64() >> (right.ToInt32() & 63);
                return new Int64Value(result);
            }
        }
        throw new InvalidOperationException();
    }
    /// <summary>
    /// Only the left operand's type picks the width. The count is always read as Int32 and masked
    /// to 31 or 63.
    /// </summary>
    private Operand ShiftLeft(Operand left, Operand right)
    {
        var typeCode = left.GetTypeCode();
        if (typeCode == TypeCode.Int32)
        {
            return new Int32Value(left.ToInt32() << (right.ToInt32() & 31));
        }
        if (typeCode == TypeCode.Int64)
        {
            return new Int64Value(left.ToInt64() << (right.ToInt32() & 63));
        }
        throw new InvalidOperationException();
    }
}
